/*
 * Transaction category with usage flags for sales, point of sale, goods in, goods out and
 * purchases, a colour, and the ErnCitas that reference it.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CategoriasTransacciones
{
    public string IdCategoria { get; set; }

    public string Descripcion { get; set; }

    public byte? AplicaVentasPorOficina { get; set; }

    public byte? AplicaPuntoDeVenta { get; set; }

    public byte? AplicaIngresoMercancia { get; set; }

    public byte? AplicaEgresoMercancia { get; set; }

    public byte? AplicaAcompras { get; set; }

    public byte? Activo { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Colour is held as four byte channels, red, green, blue and alpha, each limited by the byte
    /// type to 0 through 255.
    /// </summary>
    public byte ColorR { get; set; }

    public byte ColorG { get; set; }

    public byte ColorB { get; set; }

    public byte ColorA { get; set; }

    public virtual ICollection<ErnCitas> ErnCitas { get; set; } = new List<ErnCitas>();
}
