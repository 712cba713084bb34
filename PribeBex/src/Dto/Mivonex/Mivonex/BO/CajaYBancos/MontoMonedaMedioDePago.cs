using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;

/// <summary>
/// Saldo de una caja en un medio de pago y una moneda, con su equivalente en moneda local.
/// </summary>
public class MontoMonedaMedioDePago
{
    public MontoMonedaModel Monto { get; set; } = new();

    public MedioDePagoEncabezado? MedioDePago { get; set; }

    public decimal MontoMonedaLocal { get; set; }

    /// <summary>
    /// El renglón es la diferencia entre lo contado y lo que dice el sistema.
    /// </summary>
    public bool EsDiferenciaSistema { get; set; }
}
