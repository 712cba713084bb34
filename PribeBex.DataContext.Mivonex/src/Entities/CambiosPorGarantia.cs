/*
 * Header of a warranty exchange with an IdProveedor: date, performer, entry and exit codes, piece
 * total and audit fields. Its individual swapped items are held in CambiosPorGarantiaDetalle.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CambiosPorGarantia
{
    public int IdCambio { get; set; }

    public string IdProveedor { get; set; }

    public DateTime? Fecha { get; set; }

    public string RealizadoPor { get; set; }

    public int? CodigoSalida { get; set; }

    public int? CodigoEntrada { get; set; }

    public int? TotalPiezas { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string Inv { get; set; }

    /// <summary>
    /// Related Inventarios object, exposed next to the plain Inv string.
    /// </summary>
    public virtual Inventarios InvNavigation { get; set; }
    /// <summary>
    /// Detail rows of this exchange, initialised empty so a new header can receive lines at once.
    /// </summary>
    public virtual ICollection<CambiosPorGarantiaDetalle> CambiosPorGarantiaDetalle { get; set; } = new List<CambiosPorGarantiaDetalle>();
}
