/*
 * Collections request carrying an optional account-type code such as TIPOCUENTAS_PRESTAMOS.
 */
namespace PribeBex.Dto.Mivonex.Models.Cobranzas;

public class RequestModelCobranza : RequestModelBase
{
    public const string TIPOCUENTAS_PRESTAMOS = "TIPOCUENTAS_PRESTAMOS";

    public string? TipoCuentas { get; set; }
}
