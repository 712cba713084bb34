/*
 * Seeds five cash movements for two newly created companies and checks the totals that
 * CajaYBancosFactory.GetEstadoCaja returns for the open register "A" and for one workday. Each
 * seeded row differs from the single counted row in one way: voided, another register, a workday
 * set, or another company. Both queries therefore return one amount only: 100 for the open
 * register and 30 for the workday.
 */
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Prime.Models;

namespace Backend.Tests.Modelos;

/// <summary>
/// Estado de caja (CajaYBancosFactory.GetEstadoCaja): solo los movimientos de la caja abierta o de la jornada pedida, de la
/// compañía y sede, sin los anulados, y cada uno una sola vez en los totales.
/// </summary>
public class CierreDeCajaTests
{
    [Fact]
    public async Task El_estado_de_una_caja_o_de_una_jornada_suma_solo_sus_movimientos_una_vez()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        using var inv = BaseDatosPrueba.Inventario();
        var compania = await BaseDatosPrueba.CrearCompaniaAsync(sec);
        var otra = await BaseDatosPrueba.CrearCompaniaAsync(sec);
        // The workday number is random in [1,000,000, 2,000,000), so the workday query's expected
        // 30 is unlikely to pick up other rows that carry the same number.
        int jornada = Random.Shared.Next(1_000_000, 2_000_000);
        // Every row is a cash inflow of sale 1, paid with "EFE", in the first company's currency;
        // only company, sede, register, amount, workday and voided flag vary.
        MovimientoCaja Venta(string idCompania, string idSede, string caja, decimal monto, int? idJornada = null, bool anulado = false) => new()
        {
            IdCompania = idCompania, IdSedeCompania = idSede, IdCaja = caja, IdJornada = idJornada, IdVenta = 1, Entrada = true, Anulado = anulado,
            Monto = monto, MonedaTransaccion = compania.CodigoMoneda, Fecha = DateTime.Now, RealizadoPor = "DEF", IdFormaDePago = "EFE"
        };
        inv.MovimientoCaja.AddRange(
            Venta(compania.CodigoCompania, compania.CodigoSede, "A", 100m),
            Venta(compania.CodigoCompania, compania.CodigoSede, "A", 20m, anulado: true),
            Venta(compania.CodigoCompania, compania.CodigoSede, "B", 50m),
            Venta(compania.CodigoCompania, compania.CodigoSede, "A", 30m, jornada),
            Venta(otra.CodigoCompania, otra.CodigoSede, "A", 70m));
        await inv.SaveChangesAsync();

        // The null-forgiving operator means a null Conceptos throws instead of counting as zero.
        static decimal Total(TotalesPorMonedaModel totales) => totales.Conceptos!.Sum(c => c.Monto);

        // No workday and register "A": the 100 row must appear once in each of the three totals,
        // not summed twice.
        var cajaAbierta = await CajaYBancosFactory.GetEstadoCaja(inv, compania, null, "A");
        Assert.Equal((100m, 100m, 100m), (Total(cajaAbierta.Ingresos), Total(cajaAbierta.TotalJornada), Total(cajaAbierta.TotalCaja)));

        // Register null and the workday given: only the 30 row counts, even though the 100 row is
        // also on register "A".
        var delDia = await CajaYBancosFactory.GetEstadoCaja(inv, compania, jornada, null);
        Assert.Equal((30m, 30m), (Total(delDia.TotalJornada), Total(delDia.TotalCaja)));
    }
}
