/*
 * Checks plain-text report output and totals per currency. Acumular folds sections into a target
 * total that sums by currency under the target's title. EscribirCierreDeCaja and EscribirCxResumen
 * lay out lines of fixed width. FinalizarReporteVacio writes the empty-report text.
 */
using System.Globalization;
using PribeBex.Base.Tipos;
using PribeBex.Base.Utils.Texto;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using PribeBex.Dto.Mivonex.Mivonex.Reporting;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Cuentas.Renglones;
using PribeBex.Prime.Models;

namespace Backend.Tests.Base;

/// <summary>
/// Formato de los reportes en texto plano (cierre de caja, resumen de cuentas) y totales por moneda.
/// </summary>
public class TextoPlanoReportesTests
{
    /// <summary>
    /// Sets the invariant culture so that amounts print with a dot, as in "15.00".
    /// </summary>
    public TextoPlanoReportesTests() => CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

    private static ConceptoMontoModel Concepto(string moneda, decimal monto, string concepto = "x")
        => new() { CodigoMoneda = moneda, Monto = monto, Concepto = concepto };

    /// <summary>
    /// Returns the first trimmed line with the given prefix, and throws if there is none.
    /// </summary>
    private static string Linea(TextoPlano t, string inicio) => t.Lineas.Select(l => l.Texto.Trim()).First(l => l.StartsWith(inicio));

    [Fact]
    public void Totales_por_moneda_suman_por_moneda_con_el_titulo_de_la_seccion()
    {
        var ingresos = new TotalesPorMonedaModel { Titulo = "INGRESOS", Conceptos = [Concepto("USD", 10), Concepto("VES", 100), Concepto("USD", 5)] };
        var total = new TotalesPorMonedaModel { Titulo = "TOTAL" };

        TotalesPorMonedaModel.Acumular(total, ingresos);
        // USD 10 + 5 − 3 = 12 and VES 100, each labelled with the target title "TOTAL".
        TotalesPorMonedaModel.Acumular(total, new TotalesPorMonedaModel { Titulo = "EGRESOS", Conceptos = [Concepto("USD", -3)] });

        var porMoneda = TotalesPorMonedaModel.ConceptosPorMoneda(total);
        Assert.Equal([("TOTAL", "USD", 12m), ("TOTAL", "VES", 100m)], porMoneda.Select(c => (c.Concepto, c.CodigoMoneda, c.Monto)));
        // MonedaUnica is null with two currencies and gives the code when every concept shares
        // one.
        Assert.Null(total.MonedaUnica);
        Assert.Equal("USD", new TotalesPorMonedaModel { Conceptos = [Concepto("USD", 1), Concepto("USD", 2)] }.MonedaUnica);
    }

    [Fact]
    public void Cierre_de_caja_resumido_escribe_un_total_por_moneda_y_sin_movimientos_una_nota()
    {
        var cierre = new CierreDeCaja { Jornada = 7 };
        cierre.Ingresos.Conceptos = [Concepto("USD", 10), Concepto("USD", 5), Concepto("VES", 100)];
        TotalesPorMonedaModel.Acumular(cierre.TotalJornada, cierre.Ingresos);
        TotalesPorMonedaModel.Acumular(cierre.TotalCaja, cierre.TotalJornada);

        // Each line is padded to 40 characters with the amount right-aligned: "INGRESOS", 23
        // spaces and "USD 15.00".
        var t = new TextoPlano { Ancho = 40 };
        t.EscribirCierreDeCaja(cierre, resumen: true);

        // Con un total por moneda: el título de la sección y una línea por moneda, sin repetir los totales de caja.
        Assert.Equal(
            ["INGRESOS",
             "INGRESOS                       USD 15.00",
             "INGRESOS                      VES 100.00",
             ""],
            t.Lineas.Select(l => l.Texto));

        var vacio = new TextoPlano { Ancho = 40 };
        vacio.EscribirCierreDeCaja(new CierreDeCaja { Jornada = 7 }, resumen: true);
        // A cash close with no concepts writes only this note.
        Assert.Equal("(Jornada de caja sin movimientos)", vacio.ToString());
    }

    [Fact]
    public void Resumen_de_cuentas_calcula_saldos_y_rotacion_del_periodo()
    {
        var cx = new CxResumen { AFavorDeLaEmpresa = true, RangoFecha = new RangoFechas(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30)) };
        cx.SaldoInicioPeriodo.Operaciones.Conceptos = [Concepto("USD", 100)];
        cx.SaldoPeriodo.Operaciones.Conceptos = [Concepto("USD", 300)];
        cx.SaldoPeriodo.Cancelado.Conceptos = [Concepto("USD", -100)];
        // Totalizar gives a closing balance of 100 + 300 − 100 = 300.
        CxResumen.Totalizar(cx);

        var t = new TextoPlano { Ancho = 40 };
        t.EscribirCxResumen(cx);

        Assert.Equal("CARTERA PERIODO EN USD", t.Lineas[0].Texto.Trim());
        Assert.EndsWith("USD 100.00", Linea(t, "Saldo inicial"));
        Assert.EndsWith("USD -100.00", Linea(t, "Cobros"));
        Assert.EndsWith("USD 300.00", Linea(t, "Saldo final"));
        // Promedio (100 + 300) / 2 = 200; rotación 300 / 200 = 1.5; 30 días / 1.5 = 20.
        Assert.EndsWith("1.50", Linea(t, "Rotación "));
        Assert.EndsWith("20.00", Linea(t, "Rotación dias"));
    }

    [Fact]
    public void Reporte_sin_lineas_termina_con_el_texto_de_reporte_vacio()
    {
        var t = new TextoPlano();
        t.FinalizarReporteVacio();
        // The second call adds nothing, so the joined lines equal the resource text once.
        t.FinalizarReporteVacio();

        Assert.Equal(PribeBex.Base.Modelos.Res.Texto.ReporteVacio, string.Join(" ", t.Lineas.Select(l => l.Texto)));
        Assert.False(string.IsNullOrWhiteSpace(PribeBex.Base.Modelos.Res.Texto.ReporteVacio));
    }
}
