/*
 * Records one equipment serial swap for an IdAbonado: the old and new equipment identifiers, the
 * reason, who sold and who performed it, plus sync and audit fields. It has no navigation
 * properties.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CambioSerial
{
    public int IdCambio { get; set; }

    public string IdAbonado { get; set; }

    public DateTime? Fecha { get; set; }

    public string NombreAbonado { get; set; }

    public string Movil { get; set; }

    /// <summary>
    /// The three properties ending in Ant describe the removed equipment: its serial in two forms
    /// plus a description.
    /// </summary>
    public string SerialEquipoHexAnt { get; set; }

    public string SerialEquipoDecAnt { get; set; }

    public string DescripcionEquipoAnt { get; set; }

    /// <summary>
    /// The properties ending in Nue mirror the Ant group for the installed equipment, with the
    /// extra CodigoEquipoSyretroNue that has no Ant counterpart.
    /// </summary>
    public string SerialEquipoHexNue { get; set; }

    public string SerialEquipoDecNue { get; set; }

    public string CodigoEquipoSyretroNue { get; set; }

    public string DescripcionEquipoNue { get; set; }

    public string MotivoCambio { get; set; }

    public string Vendedor { get; set; }

    public string RealizadoPor { get; set; }

    public string IdCodigo { get; set; }

    public byte? Valido { get; set; }

    public string TelefonoContacto { get; set; }

    /// <summary>
    /// Nullable, so null means no linked IdCambioForaneo value was recorded.
    /// </summary>
    public int? IdCambioForaneo { get; set; }

    public string Dbdesde { get; set; }

    public string SincDesde { get; set; }

    public string SincHacia { get; set; }

    public string Direccion { get; set; }

    public int? IdPlanilla { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }
}
