/*
 * Builds a per-currency summary of one account type (TipoCuenta) for a company over a date range,
 * drawing charges from MovimientoCuenta and payments from PagosCxDb. Generar runs the queries one
 * after another on the same context, producing opening, period and closing figures. When the
 * database's current date falls inside the range, it also computes advances, debts and overdue
 * amounts in memory. The lists are placed into a CxResumen, totalled by CxResumen.Totalizar, and
 * wrapped in a ReporteCxResumen whose title depends on the account type.
 */
namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Cuentas
{
    using PribeBex.DataContext.Mivonex.Entities;
    using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Cuentas;
    using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Cuentas.Renglones;
    using PribeBex.Prime.Models;
    using Microsoft.EntityFrameworkCore;

    using static PribeBex.Base.Modelos.Mivonex.Res.Texto;

    /// <summary>
    /// FechaDesde and FechaHasta are only forwarded to the base constructor; every query below
    /// reads the range back through Parametros.RangoFecha.
    /// </summary>
    public class CxResumenFactory(BO.Companias.Compania compania
                                        , Mivonex.Usuarios.UsuarioDbMivonex usuarioDbMivonex
                                        , DateTime FechaDesde
                                        , DateTime FechaHasta)
        : ReporteFechaFactoryBase<ReporteCxResumen>(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
    {
        /// <summary>
        /// Filters MovimientoCuenta.IdCuenta and is passed to every PagosCxDb call, so it must be
        /// set before Generar runs. Only the exact, case-sensitive value "CXCOBRAR" marks the
        /// report as in the company's favour; any other value gets the payable title.
        /// </summary>
        public string TipoCuenta { get; set; } = "CXCOBRAR";

        /// <summary>
        /// Each awaited query receives cancellationToken. The in-memory current-balance section
        /// further down calls the synchronous ToList, so it does not observe cancellation.
        /// </summary>
        public override async Task<ReporteCxResumen> Generar(MivonexContext context, CancellationToken cancellationToken = default)
        {
            // This is an unexecuted query that the later steps compose onto, so each figure is a
            // separate database round trip. Only rows with Valido == 1 and Anulado == 0 are ever
            // counted.
            var cuentasCobro = context.MovimientoCuenta
                    .Where(mc => mc.IdCompania == this.Compania.CodigoCompania
                              && mc.Valido == 1
                              && mc.Anulado == 0
                              && mc.IdCuenta == this.TipoCuenta);

            // The bound is strict, so a movement dated exactly at Desde belongs to the period, not
            // to the opening balance.
            var movCuentaAntesDelPeriodo = cuentasCobro
                                    .Where(mc => mc.Fecha < this.Parametros.RangoFecha.Desde);

            // Negating Monto turns the stored sign into a positive charge; for example, rows of
            // -100 and -50 give 150. A currency with no earlier movements yields no entry at all
            // rather than a zero.
            var SaldoInicioDebe = await movCuentaAntesDelPeriodo
                                    .GroupBy(g => new
                                    {
                                        g.MonedaTransaccion,
                                    })
                                    .Select(s => new ConceptoMontoModel()
                                    {
                                        CodigoMoneda = s.Key.MonedaTransaccion,
                                        Monto = s.Sum(m => -m.Monto),
                                        Concepto = "Debe Inicial"
                                    })
                                    .ToListAsync(cancellationToken);

            // The opening and closing paid figures include discounts, while the period paid
            // figure does not; the period discounts are reported separately under Descuentos.
            var SaldoInicioCancelado = await context.PagosCxDb(this.Compania.CodigoCompania,
                                                             this.Compania.CodigoSede,
                                                             this.Compania.CodigoMoneda,
                                                             this.TipoCuenta,
                                                             this.Parametros.RangoFecha.Desde)
                                  .GroupBy(g => new
                                  {
                                      Moneda = g.Moneda,
                                  })
                                  .Select(s => new ConceptoMontoModel()
                                  {
                                      CodigoMoneda = s.Key.Moneda,
                                      Monto = -s.Sum(c => c.MontoAPagar + c.Descuento),
                                      Concepto = "Haber Inicial"
                                  })
                                  .ToListAsync(cancellationToken);

            // The half-open range [Desde, HastaMas1) covers the whole last day. Together with the
            // opening query, each movement lands in exactly one bucket, so Debe Final equals Debe
            // Inicial plus Debe Periodo per currency, e.g. 150 + 40 = 190.
            var SaldoPeriodo = await cuentasCobro
                                   .Where(mc => mc.Fecha >= this.Parametros.RangoFecha.Desde
                                            && mc.Fecha < this.Parametros.RangoFecha.HastaMas1)
                                   .GroupBy(g => new
                                   {
                                       g.MonedaTransaccion,
                                   })
                                   .Select(s => new ConceptoMontoModel()
                                   {
                                       CodigoMoneda = s.Key.MonedaTransaccion,
                                       Monto = s.Sum(m => -m.Monto),
                                       Concepto = "Debe Periodo"
                                   })
                                   .ToListAsync(cancellationToken);

            // This uses the same two-date PagosCxDb call as the discount query below, but sums
            // only MontoAPagar; despite its name, the list ends up in SaldoPeriodo.Cancelado as
            // "Haber Periodo".
            var SaldoCarriente = await context
                                .PagosCxDb(this.Compania.CodigoCompania,
                                        this.Compania.CodigoSede,
                                        this.Compania.CodigoMoneda,
                                        this.TipoCuenta,
                                        this.Parametros.RangoFecha.Desde,
                                        this.Parametros.RangoFecha.HastaMas1)
                                    .GroupBy(g => new
                                    {
                                        Moneda = g.Moneda,
                                    })
                                    .Select(s => new ConceptoMontoModel()
                                    {
                                        CodigoMoneda = s.Key.Moneda,
                                        Monto = -s.Sum(c => c.MontoAPagar),
                                        Concepto = "Haber Periodo"
                                    })
                                   .ToListAsync(cancellationToken);

            // This queries the same payment rows a second time, summing only Descuento, so a
            // payment with MontoAPagar 80 and Descuento 20 contributes 80 above and 20 here.
            var SaldoPeriodoCancelado = await context
                                        .PagosCxDb(this.Compania.CodigoCompania,
                                                   this.Compania.CodigoSede,
                                                   this.Compania.CodigoMoneda,
                                                   this.TipoCuenta,
                                                   this.Parametros.RangoFecha.Desde,
                                                   this.Parametros.RangoFecha.HastaMas1)
                                        .GroupBy(g => new
                                        {
                                            Moneda = g.Moneda,
                                        })
                                        .Select(s => new ConceptoMontoModel()
                                        {
                                            CodigoMoneda = s.Key.Moneda,
                                            Monto = -s.Sum(c => c.Descuento),
                                            Concepto = "Descuento Periodo"
                                        })
                                        .ToListAsync(cancellationToken);

            // Having no lower bound, this cumulative sum already contains both the opening and the
            // period movements.
            var SaldoFinalDebe = await cuentasCobro
                                        .Where(mc => mc.Fecha < this.Parametros.RangoFecha.HastaMas1)
                                        .GroupBy(g => new
                                        {
                                            g.MonedaTransaccion,
                                        })
                                        .Select(s => new ConceptoMontoModel()
                                        {
                                            CodigoMoneda = s.Key.MonedaTransaccion,
                                            Monto = s.Sum(m => -m.Monto),
                                            Concepto = "Debe Final"
                                        })
                                       .ToListAsync(cancellationToken);

            // This mirrors the opening paid query, with HastaMas1 passed where that one passes
            // Desde.
            var SaldoFinalCancelado = await context.PagosCxDb(this.Compania.CodigoCompania,
                                                             this.Compania.CodigoSede,
                                                             this.Compania.CodigoMoneda,
                                                             this.TipoCuenta,
                                                             this.Parametros.RangoFecha.HastaMas1)
                                  .GroupBy(g => new
                                  {
                                      Moneda = g.Moneda,
                                  })
                                  .Select(s => new ConceptoMontoModel()
                                  {
                                      CodigoMoneda = s.Key.Moneda,
                                      Monto = -s.Sum(c => c.MontoAPagar + c.Descuento),
                                      Concepto = "Haber Final"
                                  })
                                  .ToListAsync(cancellationToken);

            // The nested sections are assigned below without being created here, so CxResumen is
            // relied on to construct them.
            var r = new CxResumen()
            {
                RangoFecha = this.Parametros.RangoFecha
            };

            r.SaldoInicioPeriodo.Operaciones.Conceptos = SaldoInicioDebe;
            r.SaldoInicioPeriodo.Cancelado.Conceptos = SaldoInicioCancelado;

            r.SaldoCierrePeriodo.Operaciones.Conceptos = SaldoFinalDebe;
            r.SaldoCierrePeriodo.Cancelado.Conceptos = SaldoFinalCancelado;

            r.SaldoPeriodo.Operaciones.Conceptos = SaldoPeriodo;
            r.SaldoPeriodo.Descuentos.Conceptos = SaldoPeriodoCancelado;
            r.SaldoPeriodo.Cancelado.Conceptos = SaldoCarriente;

            // The database clock, not the application clock, decides whether current balances
            // apply; outside the range the SaldoCorriente lists are left as CxResumen initialises
            // them.
            if (this.Parametros.RangoFecha.FechaEstaDentroDelRango(FechaDb.FechaActual(context)))
            {
                // Movements of every date are grouped per currency and client and materialised, so
                // the per-client net -(Monto + Cancelado) is tested in memory. A client with a net
                // of zero or less counts as an advance; for example, Monto -100 and Cancelado 120
                // give -20. Each currency's total is therefore zero or negative.
                var adelantos = cuentasCobro
                                .GroupBy(g => new
                                {
                                    g.MonedaTransaccion,
                                    g.IdCliente,
                                })
                                .ToList()
                                .Where(o => o.Sum(m => -(m.Monto + m.Cancelado)) <= 0)
                                .GroupBy(h => new
                                {
                                    h.Key.MonedaTransaccion,
                                })
                                .Select(s => new ConceptoMontoModel()
                                {
                                    CodigoMoneda = s.Key.MonedaTransaccion,
                                    Monto = s.Sum(m => m.Sum(mc => -(mc.Monto + mc.Cancelado))),
                                    Concepto = "Adelantos"
                                })
                                .ToList();

                // This is the complement of the advances filter: a client counts as a debt only
                // when its net is strictly positive, e.g. Monto -100 and Cancelado 30 give 70.
                // Each client-currency pair falls into exactly one of the two lists.
                var deudas = cuentasCobro
                            .GroupBy(g => new
                            {
                                g.MonedaTransaccion,
                                g.IdCliente,
                            })
                            .ToList()
                            .Where(o => o.Sum(m => -(m.Monto + m.Cancelado)) > 0)
                            .GroupBy(h => new
                            {
                                h.Key.MonedaTransaccion,
                            })
                            .Select(s => new ConceptoMontoModel()
                            {
                                CodigoMoneda = s.Key.MonedaTransaccion,
                                Monto = s.Sum(m => m.Sum(mc => -(mc.Monto + mc.Cancelado))),
                                Concepto = "Deudas"
                            })
                           .ToList();

                // Grouping is by currency only, not by client, so within a currency a client's
                // credit can offset another client's overdue balance. A currency is kept only if
                // the net of its movements due before HastaMas1 is positive.
                var vencido = cuentasCobro
                               .Where(d => d.Vencimiento < this.Parametros.RangoFecha.HastaMas1)
                               .GroupBy(g => new
                               {
                                   g.MonedaTransaccion,
                               })
                               .ToList()
                               .Where(o => o.Sum(m => -(m.Monto + m.Cancelado)) > 0)
                               .Select(s => new ConceptoMontoModel()
                               {
                                   CodigoMoneda = s.Key.MonedaTransaccion,
                                   Monto = s.Sum(m => -(m.Monto + m.Cancelado)),
                                   Concepto = "Vencido"
                               })
                              .ToList();

                // Each overdue entry is relabelled with its share of the same currency's debt. P0
                // rounds to a whole percentage in the current culture, so 30 against a debt of 120
                // shows about "Vencido 25%". When there is no matching debt entry, or its amount
                // is zero, the plain "Vencido" label stays.
                vencido?.ForEach(dv =>
                {
                    var deuda = deudas.FirstOrDefault(d => d.CodigoMoneda == dv.CodigoMoneda);

                    if (deuda is not null && deuda.Monto != 0)
                    {
                        dv.Concepto = $"Vencido {dv.Monto / deuda.Monto:P0}";
                    }
                });

                r.SaldoCorriente.Adelantos.Conceptos = adelantos;
                r.SaldoCorriente.Deudas.Conceptos = deudas;
                r.SaldoCorriente.Vencido.Conceptos = vencido;
            }

            // Totalizar runs only after every list has been assigned.
            CxResumen.Totalizar(r);
            // The flag is set after totalling and then drives the title choice below.
            r.AFavorDeLaEmpresa = this.TipoCuenta == "CXCOBRAR";

            // The titles come from the statically imported Texto resources; Sumario falls back to
            // an empty string when the period has no description.
            var Reporte = new ReporteCxResumen
            {
                Contenido = r,
                Info = new InfoReporte()
                {
                    Titulo = r.AFavorDeLaEmpresa ? ReporteCxCResumenTitulo : ReporteCxPResumenTitulo,
                    Sumario = this.Parametros.RangoFecha.DescripcionPeriodo ?? "",
                }
            };

            return Reporte;
        }
    }
}
