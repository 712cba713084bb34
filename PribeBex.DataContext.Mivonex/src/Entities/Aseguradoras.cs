/*
 * One insurer, with its plans in AseguradorasPlanes and an optional link to a Clientes record
 * through IdCliente.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Aseguradoras
{
    public string IdAseguradora { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// Nullable key, so IdClienteNavigation is null when the insurer has no client record.
    /// </summary>
    public string? IdCliente { get; set; }

    public DateTime FechaCreacion { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<AseguradorasPlanes> AseguradorasPlanes { get; set; } = new List<AseguradorasPlanes>();

    public virtual Clientes? IdClienteNavigation { get; set; }
}
