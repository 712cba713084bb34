/*
 * Computes a sales summary in one currency. Each section splits into cash and credit, a balance is
 * derived from sales and reversals, and progress toward a sales goal is measured.
 * VentasResumen.Totalizar builds Saldo from Ventas and Reversos and then calls the section
 * Totalizar to fill Total; TotalParaMeta and PorcentajeMetaCumplido read that Saldo.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Base.Tipos;
using PribeBex.Prime.Models;
using System;

namespace PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones
{
    public class VentasResumenSeccion
    {
        public RenglonVentaResumen Contado { get; set; }
        public RenglonVentaResumen Credito { get; set; }
        public RenglonVentaResumen Total { get; set; }

        /// <summary>
        /// Total is not consulted; only the cash and credit lines decide.
        /// </summary>
        public bool TieneDatos => Contado?.TieneDatos == true || Credito?.TieneDatos == true;

        /// <summary>
        /// Assigns a fresh Total before accumulating, so calling it again starts from an empty
        /// Total rather than the previous one.
        /// </summary>
        public static void Totalizar(VentasResumenSeccion objeto)
        {
            objeto.Total = new();
            RenglonVentaResumen.Acumular(objeto.Total, objeto.Contado);
            RenglonVentaResumen.Acumular(objeto.Total, objeto.Credito);
        }
    }

    public class MetaVenta
    {
        public MontoMonedaModel MontoMeta { get; set; }

        /// <summary>
        /// Returns the fraction of the goal reached, or 0 when the currency ids differ or the goal
        /// is not positive. Example: 750 against a goal of 1000 in the same currency gives 0.75,
        /// not 75.
        /// </summary>
        public decimal Cumplimiento(MontoMonedaModel monto)
        {
            if (monto.Moneda.Id.Equals(MontoMeta.Moneda.Id) && MontoMeta.Monto > 0)
            {
                return monto.Monto / MontoMeta.Monto;
            }

            return decimal.Zero;
        }
    }

    public class VentasResumen
    {
        public MonedaModel Moneda { get; set; }
        public RangoFechas RangoFecha { get; set; }
        public VentasResumenSeccion Ventas { get; set; }
        public VentasResumenSeccion Reversos { get; set; }
        public VentasResumenSeccion Saldo { get; set; }
        public VentasResumenSeccion Anulaciones { get; set; }
        public VentasResumenSeccion Cancelaciones { get; set; }
        public MetaVenta Meta { get; set; }

        /// <summary>
        /// Saldo is not checked; only the four input sections decide.
        /// </summary>
        public bool TieneDatos => Ventas?.TieneDatos == true || Reversos?.TieneDatos == true || Anulaciones?.TieneDatos == true || Cancelaciones?.TieneDatos == true;

        /// <summary>
        /// Needs Ventas and Reversos set, with their Contado and Credito lines. Saldo is rebuilt
        /// from empty lines on each call, credit and cash kept apart, and its Total is then filled
        /// by the section Totalizar.
        /// </summary>
        public static void Totalizar(VentasResumen v)
        {
            v.Saldo = new VentasResumenSeccion()
            {
                Credito = new(),
                Contado = new()
            };

            RenglonVentaResumen.Acumular(v.Saldo.Credito, v.Ventas.Credito);
            RenglonVentaResumen.Acumular(v.Saldo.Contado, v.Ventas.Contado);
            RenglonVentaResumen.Acumular(v.Saldo.Credito, v.Reversos.Credito);
            RenglonVentaResumen.Acumular(v.Saldo.Contado, v.Reversos.Contado);

            VentasResumenSeccion.Totalizar(v.Saldo);

        }

        public MontoMonedaModel TotalParaMeta
        {
            get
            {
                // Reads Saldo, so Totalizar must run first, or Saldo is null. Example: cash 400
                // plus credit 350 in grand totals with tax gives 750 in the summary currency.
                return new MontoMonedaModel() { Moneda = Moneda, Monto = Saldo.Contado.GranTotalConImpuesto + Saldo.Credito.GranTotalConImpuesto };
            }
        }

        /// <summary>
        /// Null when no Meta is set.
        /// </summary>
        public decimal? PorcentajeMetaCumplido => Meta?.Cumplimiento(TotalParaMeta);
    }
}
