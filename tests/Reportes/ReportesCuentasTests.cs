/*
 * Tests for the receivable and fully paid totals. SembrarCuentas inserts ten account movements
 * under new company and site codes. Each test points a report factory at that company and site for
 * one day and checks the sum and the count. Both factories receive the range and currency in their
 * constructor and read company, site and display currency from Parametros when Generar runs
 * against a new inventory context.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace Backend.Tests.Reportes;

/// <summary>
/// Totales por cobrar y saldados (api/informes/TotalPorCobrar y TotalSaldadoCuenta): cuentas de ventas de la
/// compañía, en la moneda pedida y sin convertir las de otras monedas.
/// </summary>
public class ReportesCuentasTests
{
    /// <summary>
    /// Invariant culture keeps culture-dependent formatting and parsing in the reports the same on
    /// every machine.
    /// </summary>
    public ReportesCuentasTests() => System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

    /// <summary>
    /// Seeded movements default to 9:00 on this day and fall due 30 days later.
    /// </summary>
    private static readonly DateTime Dia = new(2024, 4, 2);

    /// <summary>
    /// The defaults describe a valid, not voided USD receivable tied to sale 1. Each optional
    /// argument changes one property, so every excluded row fails for exactly one reason.
    /// </summary>
    private static MovimientoCuenta Cuenta(string compania, string sede, decimal monto, decimal cancelado, string moneda = "USD",
        int? idVenta = 1, byte anulado = 0, DateTime? fecha = null) => new()
    {
        IdCuenta = "CXCOBRAR",
        IdCompania = compania,
        IdSedeCompania = sede,
        IdVenta = idVenta,
        IdCliente = "DEF",
        Concepto = "Factura",
        Fecha = fecha ?? Dia.AddHours(9),
        Vencimiento = Dia.AddDays(30),
        Monto = monto,
        Cancelado = cancelado,
        Valido = 1,
        Anulado = anulado,
        MonedaTransaccion = moneda,
    };

    /// <summary>
    /// Pendientes: 100 con 30 pagado y 50 sin pagar; saldadas: 80 y 20; además una anulada, una en otra moneda,
    /// una sin venta y una fuera del rango, que no cuentan.
    /// </summary>
    private static async Task<(string, string)> SembrarCuentas()
    {
        string compania = BaseDatosPrueba.Codigo("C", 6), sede = BaseDatosPrueba.Codigo("S", 6);
        await using var inv = BaseDatosPrueba.Inv();
        // Expected results: the pending balance is (100 − 30) + (50 − 0) = 120 over 2 rows, and
        // fully paid is 80 + 20 = 100 over 2 rows. The VES row paid in full supplies the 60 when
        // VES is requested.
        inv.MovimientoCuenta.AddRange(
            Cuenta(compania, sede, 100m, 30m),
            Cuenta(compania, sede, 50m, 0m),
            Cuenta(compania, sede, 80m, 80m),
            Cuenta(compania, sede, 20m, 20m),
            Cuenta(compania, sede, 500m, 0m, anulado: 1),
            Cuenta(compania, sede, 900m, 900m, anulado: 1),
            Cuenta(compania, sede, 60m, 0m, moneda: "VES"),
            Cuenta(compania, sede, 60m, 60m, moneda: "VES"),
            Cuenta(compania, sede, 40m, 0m, idVenta: null),
            Cuenta(compania, sede, 70m, 0m, fecha: Dia.AddDays(-5)));
        await inv.SaveChangesAsync();
        return (compania, sede);
    }

    [Fact]
    public async Task Por_cobrar_suma_el_saldo_pendiente_de_las_ventas_en_la_moneda_pedida()
    {
        var (compania, sede) = await SembrarCuentas();
        // Desde and Hasta are both Dia, so the row dated five days earlier falls outside the
        // range.
        var factory = new PorCobrarMontoFactory(null!, new UsuarioDbMivonex(), Dia, Dia, "USD");
        factory.Parametros.CodigoCompania = compania;
        factory.Parametros.CodigoSedeCompania = sede;

        await using var inv = BaseDatosPrueba.Inv();
        var reporte = await factory.Generar(inv);

        Assert.True(reporte.CargadoOk);
        // 120 is the sum of unpaid balances, not of amounts (150). Ocurrencias is 2, so the fully
        // paid USD rows are not counted even though their balance is zero.
        Assert.Equal((120m, 2, "USD"), (reporte.Contenido!.Monto, reporte.Contenido.Ocurrencias, reporte.Contenido.Moneda!.Id));
        Assert.Equal("Ventas por cobrar", reporte.Info!.Titulo);
    }

    [Fact]
    public async Task Saldado_suma_el_monto_de_las_cuentas_pagadas_por_completo()
    {
        var (compania, sede) = await SembrarCuentas();
        var factory = new MontoSaldadoCuentaFactory(null!, new UsuarioDbMivonex(), Dia, Dia, "USD");
        factory.Parametros.CodigoCompania = compania;
        factory.Parametros.CodigoSedeCompania = sede;

        await using var inv = BaseDatosPrueba.Inv();
        var reporte = await factory.Generar(inv);

        // Only the two USD rows with Cancelado equal to Monto count: 80 + 20 = 100. The row of 100
        // with 30 paid adds nothing.
        Assert.Equal((100m, 2), (reporte.Contenido!.Monto, reporte.Contenido.Ocurrencias));

        // Regenerating with only the display currency changed selects VES rows. The one paid in
        // full gives 60, and the unpaid VES 60 is not added.
        factory.Parametros.CodigoMonedaMostrar = "VES";
        Assert.Equal(60m, (await factory.Generar(inv)).Contenido!.Monto);
    }
}
