/*
 * Builds an account summary as per-currency totals for the period opening, the period itself, the
 * closing balance and the current cut. Each block starts with titled, empty totals from its
 * initializers. Callers fill in the component totals, and then Totalizar derives every Saldo from
 * them in a fixed order.
 */
using PribeBex.Base.Tipos;
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Cuentas.Renglones
{
    public class CxResumen
    {
        public RangoFechas RangoFecha { get; set; }
        public bool AFavorDeLaEmpresa { get; set; }
        public CxResumenSaldoPeriodo SaldoInicioPeriodo { get; set; } = new();
        public CxResumenSaldoPeriodo SaldoPeriodo { get; set; } = new();
        public CxResumenSaldoPeriodo SaldoCierrePeriodo { get; set; } = new();
        public CxResumenCorteActual SaldoCorriente { get; set; } = new();

        /// <summary>
        /// Relies on every section being non-null, as the initializers provide. Each call passes a
        /// Saldo first and a component second. The closing-balance calls read
        /// SaldoInicioPeriodo.Saldo and SaldoPeriodo.Saldo, so they must run after the six calls
        /// that build those balances.
        /// </summary>
        public static void Totalizar(CxResumen resumen)
        {
            TotalesPorMonedaModel.Acumular(resumen.SaldoInicioPeriodo.Saldo, resumen.SaldoInicioPeriodo.Operaciones);
            TotalesPorMonedaModel.Acumular(resumen.SaldoInicioPeriodo.Saldo, resumen.SaldoInicioPeriodo.Descuentos);
            TotalesPorMonedaModel.Acumular(resumen.SaldoInicioPeriodo.Saldo, resumen.SaldoInicioPeriodo.Cancelado);
            TotalesPorMonedaModel.Acumular(resumen.SaldoPeriodo.Saldo, resumen.SaldoPeriodo.Operaciones);
            TotalesPorMonedaModel.Acumular(resumen.SaldoPeriodo.Saldo, resumen.SaldoPeriodo.Descuentos);
            TotalesPorMonedaModel.Acumular(resumen.SaldoPeriodo.Saldo, resumen.SaldoPeriodo.Cancelado);
            // The closing balance combines the opening and period balances built just above.
            TotalesPorMonedaModel.Acumular(resumen.SaldoCierrePeriodo.Saldo, resumen.SaldoInicioPeriodo.Saldo);
            TotalesPorMonedaModel.Acumular(resumen.SaldoCierrePeriodo.Saldo, resumen.SaldoPeriodo.Saldo);
            // The current balance uses only Deudas and Adelantos; Vencido is never passed in here.
            TotalesPorMonedaModel.Acumular(resumen.SaldoCorriente.Saldo, resumen.SaldoCorriente.Deudas);
            TotalesPorMonedaModel.Acumular(resumen.SaldoCorriente.Saldo, resumen.SaldoCorriente.Adelantos);
        }

    }

    /// <summary>
    /// Totals for one time span, each titled for display; Totalizar fills Saldo from the other
    /// three.
    /// </summary>
    public class CxResumenSaldoPeriodo
    {
        public TotalesPorMonedaModel Operaciones { get; set; } = new TotalesPorMonedaModel { Titulo = "OPERACIONES" };
        public TotalesPorMonedaModel Cancelado { get; set; } = new TotalesPorMonedaModel { Titulo = "COBROS" };
        public TotalesPorMonedaModel Descuentos { get; set; } = new TotalesPorMonedaModel { Titulo = "DESCUENTOS" };
        public TotalesPorMonedaModel Saldo { get; set; } = new TotalesPorMonedaModel { Titulo = "SALDO" };
    }

    /// <summary>
    /// Totals for the current cut; Totalizar fills Saldo from Deudas and Adelantos.
    /// </summary>
    public class CxResumenCorteActual
    {
        public TotalesPorMonedaModel Deudas { get; set; } = new TotalesPorMonedaModel { Titulo = "DEUDAS" };
        public TotalesPorMonedaModel Adelantos { get; set; } = new TotalesPorMonedaModel { Titulo = "ADELANTOS" };
        public TotalesPorMonedaModel Saldo { get; set; } = new TotalesPorMonedaModel { Titulo = "SALDO" };
        public TotalesPorMonedaModel Vencido { get; set; } = new TotalesPorMonedaModel { Titulo = "VENCIDO" };
    }
}
