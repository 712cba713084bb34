
/*
 * Fixed codes for cash-box payment methods and cash-box operations, kept as string constants so
 * every caller compares against the same values.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

/// <summary>
/// Cash-box payment method and operation codes. Payment methods use three-letter codes, while
/// operations use longer keys.
/// </summary>
public static class Caja
{
    /// <summary>
    /// As const values these are copied into calling assemblies when compiled, so changing one
    /// needs those callers rebuilt.
    /// </summary>
    public const string FormaDePagoCajaEfectivo = "EFE";
    public const string FormaDePagoCajaTdc = "TDC";
    public const string FormaDePagoCajaTdd = "TDD";
    public const string FormaDePagoCajaTrf = "TRF";
    public const string FormaDePagoCajaPmo = "PMO";
    public const string OperacionCajaCierre = "CIERRE";
    public const string OperacionCajaVuelto = "VUE";
    public const string OperacionCajaApertura = "APERTURA";
    /// <summary>
    /// RETIROCAJA begins with RETIRO, so a prefix test would match both codes; only an exact
    /// comparison keeps them apart.
    /// </summary>
    public const string OperacionCajaRetiroParaCierre = "RETIROCAJA";
    public const string OperacionCajaRetiro = "RETIRO";
    public const string OperacionCajaDevRet = "DEVRET";
    public const string OperacionCajaAboRet = "ABORET";
    public const string OperacionCajaBcoDep = "BCODEP";
    public const string OperacionCajaBcoRet = "BCORET";
}
