/*
 * Flat record of one monthly commission line for a beneficiary, carrying company, site, year,
 * month and week fields alongside base, percentage and resulting amount. It has no navigation
 * properties, so related company or beneficiary data has to be looked up from its code fields.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CalculosDeComisionesMensuales
{
    public string IdCompania { get; set; }

    public int TipoBeneficiario { get; set; }

    public int Sobre { get; set; }

    public string CodigoBeneficiario { get; set; }

    public int Anno { get; set; }

    public int Mes { get; set; }

    public string Concepto { get; set; }

    public string GeneradoPor { get; set; }

    public DateTime? FechaGeneracion { get; set; }

    public int? Unidades { get; set; }

    public decimal? Base { get; set; }

    /// <summary>
    /// TienePorcentaje and Porcentaje are both nullable and set independently; nothing here keeps
    /// them consistent with Comision.
    /// </summary>
    public bool? TienePorcentaje { get; set; }

    public decimal? Porcentaje { get; set; }

    public decimal? Comision { get; set; }

    public decimal? SignoCompania { get; set; }

    public DateTime? Fecha { get; set; }

    public int Semana { get; set; }

    public string Moneda { get; set; }

    public string IdSedeCompania { get; set; }

    /// <summary>
    /// FijadoManual is a non-nullable flag while FijadoManualPor is a free string, so one can be
    /// set without the other.
    /// </summary>
    public bool FijadoManual { get; set; }

    public string FijadoManualPor { get; set; }
}
