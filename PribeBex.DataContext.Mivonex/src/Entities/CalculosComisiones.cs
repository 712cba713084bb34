/*
 * Holds one commission calculation: an optional date range, a nullable total, who ran it and when,
 * and the Comisiones rows attached to it.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CalculosComisiones
{
    public int IdCalculoComision { get; set; }

    public DateTime? FechaInicio { get; set; }

    public DateTime? FechaFin { get; set; }

    public decimal? MontoTotal { get; set; }

    public string DescriptorComision { get; set; }

    public string RealizadoPor { get; set; }

    public DateTime? FechaCreacion { get; set; }

    public string IdCompania { get; set; }

    /// <summary>
    /// Starts as an empty list, so a new instance can be enumerated or added to without a null
    /// check.
    /// </summary>
    public virtual ICollection<Comisiones> Comisiones { get; set; } = new List<Comisiones>();
}
