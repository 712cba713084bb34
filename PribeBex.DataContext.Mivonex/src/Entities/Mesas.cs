/*
 * Describes one IdMesa within an IdAmbiente, with seat count, description and active flag, and
 * owns its MesasBarcode and VentasMesa rows.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Mesas
{
    public string IdMesa { get; set; } = null!;

    public string IdAmbiente { get; set; } = null!;

    public string? Descripcion { get; set; }

    /// <summary>
    /// Activa is a nullable byte, so null needs handling in addition to numeric values.
    /// </summary>
    public byte? Activa { get; set; }

    public int? NumeroPuestos { get; set; }

    public int? X { get; set; }

    public int? Y { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Ambientes IdAmbienteNavigation { get; set; } = null!;

    public virtual ICollection<MesasBarcode> MesasBarcode { get; set; } = new List<MesasBarcode>();

    public virtual ICollection<VentasMesa> VentasMesa { get; set; } = new List<VentasMesa>();
}
