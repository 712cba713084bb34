/*
 * Carries a client's data, a financing's terms and one installment's amounts, dates and payment
 * fields together in one flat object of public get/set auto-properties with no behavior. Because
 * it is partial, other declarations of the class may add members.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class VistaFinanciamientosCuotas
{
    public string? IdCompania { get; set; }

    public string? IdSedeCompania { get; set; }

    public string? ClienteCodigo { get; set; }

    public string? ClienteDescripcion { get; set; }

    public string? ClienteRif { get; set; }

    public string? ClienteDireccion { get; set; }

    public string? ClienteTelefonos { get; set; }

    public int NumeroCuotas { get; set; }

    public int PeriodoCuotas { get; set; }

    public string? CobradorActual { get; set; }

    public string? RutaActual { get; set; }

    public string? TituloCuota { get; set; }

    /// <summary>
    /// Lifted comparisons on a null int? are false both ways: when DiasMora is null, DiasMora &gt;
    /// 30 and DiasMora &lt;= 30 both yield false.
    /// </summary>
    public int? DiasMora { get; set; }

    public string? PeriodoCuotasDescripcion { get; set; }

    public decimal MontoPrestamo { get; set; }

    public int IdFinanciamiento { get; set; }

    public int IdCuota { get; set; }

    public DateTime FechaVigencia { get; set; }

    public DateTime FechaVencimiento { get; set; }

    public decimal Inicial { get; set; }

    public decimal Monto { get; set; }

    /// <summary>
    /// TasaInteres is double while the amounts are decimal. C# has no implicit conversion between
    /// them, so Monto * TasaInteres does not compile without a cast. Binary double also cannot hold
    /// values such as 0.1 exactly.
    /// </summary>
    public double TasaInteres { get; set; }

    public decimal Interes { get; set; }

    public decimal Amortizacion { get; set; }

    public decimal Saldo { get; set; }

    public bool Ultima { get; set; }

    public int? IdMovimientoCuenta { get; set; }

    /// <summary>
    /// Lifted arithmetic turns a null operand into a null result: MontoPagado 50 plus a null Resta
    /// gives null, not 50. Use GetValueOrDefault() or ?? 0 first.
    /// </summary>
    public decimal? MontoPagado { get; set; }

    public int? IdPagoCuenta { get; set; }

    public DateTime? FechaPago { get; set; }

    public string? CobroRealizadoPor { get; set; }

    public string? CobroAutorizadoPor { get; set; }

    public string? CobroRealizadoPorNombre { get; set; }

    public string? CobroAutorizadoPorNombre { get; set; }

    public decimal? Resta { get; set; }

    public decimal? CapitalRecuperado { get; set; }

    public decimal? InteresCobrado { get; set; }
}
