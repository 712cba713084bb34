/*
 * One fee line of an insurer plan, named by IdAseguradora, IdPlan and CodigoBaremo; it belongs to
 * an AseguradorasPlanes and holds the authorization codes and item links that refer to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AseguradorasBaremos
{
    public string IdAseguradora { get; set; } = null!;

    public string IdPlan { get; set; } = null!;

    public string CodigoBaremo { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public bool RequiereClave { get; set; }

    /// <summary>
    /// MontoActual is nullable, so a line may have no current amount; callers must handle null
    /// before doing arithmetic with it.
    /// </summary>
    public decimal? MontoActual { get; set; }

    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual AseguradorasPlanes AseguradorasPlanes { get; set; } = null!;

    public virtual ICollection<AseguradorasClaves> AseguradorasClaves { get; set; } = new List<AseguradorasClaves>();

    public virtual ICollection<ItemsBaremos> ItemsBaremos { get; set; } = new List<ItemsBaremos>();
}
