/*
 * Builds a sales summary report for a company site over a date range, optionally re-expressed in a
 * currency other than the company's own. Generar narrows the gerencial sales view by company, site
 * and transaction currency, then splits it into validated sales, reversals, annulments and
 * cancellations. Each slice goes through ExtraerSeccion, which loads the rows and adds them up
 * into a cash (Contado) line and a credit (Credito) line. When the range is one whole month,
 * Generar also looks up the month's sales goal and writes the achieved total back to the database.
 * It then wraps everything in a titled report.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Utils;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Res = PribeBex.Base.Modelos.Mivonex.Res;
using Cantidades = PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Cantidades;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas
{
  /// <summary>
  /// Report factory for the sales summary; the date range, company and site codes come from the
  /// base class through Parametros and are used in every query below.
  /// </summary>
  public class VentasResumenFactory : ReporteFechaFactoryBase<ReporteVentasResumen>
  {
    /// <summary>
    /// Single-day report; the base class turns the one date into the range. A null or blank moneda
    /// means the company's own currency.
    /// </summary>
    public VentasResumenFactory(
      Compania compania,
      UsuarioDbMivonex usuarioDbMivonex,
      DateTime Dia,
      string moneda)
      : base(compania, usuarioDbMivonex, Dia)
    {
      this.Moneda = moneda;
    }

    /// <summary>
    /// Report for an explicit date range; moneda follows the same null or blank rule as the
    /// single-day constructor.
    /// </summary>
    public VentasResumenFactory(
      Compania compania,
      UsuarioDbMivonex usuarioDbMivonex,
      DateTime FechaDesde,
      DateTime FechaHasta,
      string moneda)
      : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
    {
      this.Moneda = moneda;
    }

    /// <summary>
    /// Requested output currency code; Generar falls back to Compania.CodigoMoneda when this is
    /// null, empty or whitespace.
    /// </summary>
    public string Moneda { get; }

    public override async Task<ReporteVentasResumen> Generar(
      MivonexContext context,
      CancellationToken cancellationToken = default)
    {
      // Resolves the currency the report is expressed in; every amount and the monthly goal lookup
      // are keyed by moneda.Id.
      MonedaModel moneda = string.IsNullOrWhiteSpace(this.Moneda) ? MonedaModel.GetMonedaModel(this.Compania.CodigoMoneda) : MonedaModel.GetMonedaModel(this.Moneda);
      // Base query shared by all four sections; it is not run here, only composed further below.
      IQueryable<VistaVentasGerencial> queryable = context.VistaVentasGerencial.Where(c => c.IdCompania == this.Parametros.CodigoCompania && c.IdSedeCompania == this.Parametros.CodigoSedeCompania && c.MonedaTransaccion == this.Parametros.CodigoMonedaTransaccion);
      bool flag = false;
      // Case-insensitive comparison, so for example "usd" and "USD" count as the company currency
      // and no conversion happens.
      if (string.Compare(moneda.Id, this.Compania.CodigoMoneda, StringComparison.CurrentCultureIgnoreCase) != 0)
      {
        // Keeps only rows where the requested foreign currency was used and a positive exchange
        // factor was stored. ExtraerSeccion divides by FactorDeCambioUtilizado when flag is true,
        // so this filter is what keeps those divisions off zero.
        queryable = queryable.Where(v => v.MonedaExtranjeraUtilizada == moneda.Id && v.FactorDeCambioUtilizado > 0M);
        flag = true;
      }
      // Validated sales are completed and not annulled, dated by FechaValidacion inside a range
      // whose upper bound HastaMas1 is exclusive.
      IQueryable<VistaVentasGerencial> validadas = queryable.Where(v => (int) v.VentaRealizada == 1 && (int) v.Anulado == 0 && v.FechaValidacion >= this.Parametros.RangoFecha.Desde && v.FechaValidacion < this.Parametros.RangoFecha.HastaMas1);
      // Ordinary sales and reversals are taken from the same validated set and differ only in
      // EsReverso.
      IQueryable<VistaVentasGerencial> source1 = validadas.Where(q => q.EsReverso == false);
      IQueryable<VistaVentasGerencial> source2 = validadas.Where(q => q.EsReverso == true);
      VentasResumen renglon = new VentasResumen();
      renglon.RangoFecha = this.Parametros.RangoFecha;
      renglon.Moneda = moneda;
      // The sections are awaited one after another because one EF Core context cannot run
      // overlapping queries.
      renglon.Ventas = await VentasResumenFactory.ExtraerSeccion(source1, flag, cancellationToken);
      renglon.Reversos = await VentasResumenFactory.ExtraerSeccion(source2, flag, cancellationToken);
      // At this point only Ventas and Reversos are filled, so whatever Totalizar derives cannot
      // include annulments or cancellations.
      VentasResumen.Totalizar(renglon);
      // Annulled completed sales are dated by FechaAnulacion, not FechaValidacion. A sale
      // validated in one period and annulled in a later one therefore shows up in the later
      // period's Anulaciones.
      IQueryable<VistaVentasGerencial> source3 = queryable.Where(v => (int) v.VentaRealizada == 1 && (int) v.Anulado == 1 && v.FechaAnulacion >= this.Parametros.RangoFecha.Desde && v.FechaAnulacion < this.Parametros.RangoFecha.HastaMas1);
      renglon.Anulaciones = await VentasResumenFactory.ExtraerSeccion(source3, flag, cancellationToken);
      // Cancellations are annulled operations that were never completed (VentaRealizada 0), also
      // dated by when they were annulled.
      IQueryable<VistaVentasGerencial> source4 = queryable.Where(v => (int) v.VentaRealizada == 0 && (int) v.Anulado == 1 && v.FechaAnulacion >= this.Parametros.RangoFecha.Desde && v.FechaAnulacion < this.Parametros.RangoFecha.HastaMas1);
      renglon.Cancelaciones = await VentasResumenFactory.ExtraerSeccion(source4, flag, cancellationToken);
      // Goals exist per year and month, so the lookup only runs when the range covers exactly one
      // month; the year and month come from Desde.
      if (this.Parametros.RangoFecha.EsTodoUnMes())
      {
        // SingleOrDefaultAsync throws if more than one goal row matches company, site, month and
        // currency, and returns null when none does.
        VentasMetas ventasMetas = await context.VentasMetas.SingleOrDefaultAsync<VentasMetas>(m => m.IdCompania == this.Parametros.CodigoCompania && m.IdSedeCompania == this.Parametros.CodigoSedeCompania && m.Anno == this.Parametros.RangoFecha.Desde.Year && m.Mes == this.Parametros.RangoFecha.Desde.Month && m.IdMoneda == moneda.Id, cancellationToken);
        if (ventasMetas != null)
        {
          renglon.Meta = new MetaVenta()
          {
            MontoMeta = new MontoMonedaModel()
            {
              Moneda = moneda,
              Monto = ventasMetas.Meta
            }
          };
          // Stores the achieved amount on the goal row, so generating this report also updates
          // data. This has to run after the sections are filled, because TotalParaMeta is read
          // from renglon.
          ventasMetas.Cumplida = new Decimal?(renglon.TotalParaMeta.Monto);
          // Persists the tracked goal row; any other pending changes in this context are saved
          // along with it.
          await context.SaveChangesAsync(cancellationToken);
        }
      }
      ReporteVentasResumen reporteVentasResumen = new ReporteVentasResumen();
      reporteVentasResumen.Contenido = renglon;
      // The summary line is the period description, a newline, then the currency formatted into
      // Res.Texto.MontoExpresadoEn.
      reporteVentasResumen.Info = new InfoReporte()
      {
        Titulo = Res.Texto.ReporteResumenVentasTitulo,
        Sumario = this.Parametros.RangoFecha.DescripcionPeriodo + "\n" + string.Format(Res.Texto.MontoExpresadoEn, (object) renglon.Moneda)
      };
      return reporteVentasResumen;
    }

    /// <summary>
    /// Runs the query, splits the rows by PorCaja into a cash line (true) and a credit line
    /// (false), and fills each line with counts, quantities and amounts. When convertir is true,
    /// every money field is divided row by row by FactorDeCambioUtilizado and each sum is rounded
    /// to 2 decimals; otherwise raw sums are used without rounding.
    /// </summary>
    private static async Task<Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumenSeccion> ExtraerSeccion(
      IQueryable<VistaVentasGerencial> v,
      bool convertir,
      CancellationToken cancellationToken)
    {
      Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumenSeccion seccion = new Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumenSeccion();
      try
      {
        // All rows are loaded into memory with ToListAsync, so every Sum and Count below is LINQ
        // to Objects over that list. Grouping on the nullable PorCaja gives at most three groups:
        // true, false and null.
        var source1 = (await EntityFrameworkQueryableExtensions.ToListAsync<VistaVentasGerencial>(v, cancellationToken)).GroupBy(g => new { g.PorCaja });
        // A null PorCaja becomes false here, and the credit lookup below only matches an explicit
        // false, so rows with null PorCaja end up in neither line.
        var source2 = source1.FirstOrDefault(h => h.Key.PorCaja.GetValueOrDefault());
        if (source2 != null)
        {
          // Converted branch; the caller only passes true after filtering to rows with
          // FactorDeCambioUtilizado greater than zero.
          if (convertir)
          {
            Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumenSeccion resumenSeccion1 = seccion;
            RenglonVentaResumen renglonVentaResumen1 = new RenglonVentaResumen();
            RenglonVentaResumen renglonVentaResumen2 = renglonVentaResumen1;
            Cantidades cantidades1 = new Cantidades();
            Cantidades cantidades2 = cantidades1;
            // Quantities are never divided by the exchange factor; piece and kilo totals do not
            // depend on currency. Null values are skipped by Sum.
            Decimal? nullable = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.TotalUnidadesSimples));
            cantidades2.Piezas = new Decimal?(nullable.GetValueOrDefault(0M));
            Cantidades cantidades3 = cantidades1;
            nullable = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.TotalUnidadesKilos));
            cantidades3.Kilos = new Decimal?(nullable.GetValueOrDefault(0M));
            renglonVentaResumen2.Cantidades = cantidades1;
            RenglonVentaResumen ventaResumen1 = renglonVentaResumen1;
            Costos costos = new Costos();
            // Each row is converted before summing and only the total is rounded, with banker's
            // rounding to 2 places. For example, costs of 100 and 50 at factor 4 give 25 + 12.5 =
            // 37.5, stored as 37.50.
            costos.Mercancia = Numeros.RedondearBancario(source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.CostoActual / s.FactorDeCambioUtilizado)), 2);
            costos.Produccion = Numeros.RedondearBancario(source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.CostoCap / s.FactorDeCambioUtilizado)), 2);
            ventaResumen1.Costos = costos;
            ventaResumen1.Delivery = new Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Delivery()
            {
              MontoEmpresa = Numeros.RedondearBancario(source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.DeliveryMontoEmpresa / s.FactorDeCambioUtilizado)), 2),
              MontoTransportista = Numeros.RedondearBancario(source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.DeliveryMontoTransportista / s.FactorDeCambioUtilizado)), 2)
            };
            ventaResumen1.GranTotalConImpuesto = Numeros.RedondearBancario(source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.GranTotal / s.FactorDeCambioUtilizado)), 2);
            ventaResumen1.Descuentos = Numeros.RedondearBancario(source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.Descuentos / s.FactorDeCambioUtilizado)), 2);
            RenglonVentaResumen ventaResumen2 = renglonVentaResumen1;
            // A null GranTotalSinImpuesto stays null instead of being divided, so Sum skips it and
            // a group with no values ends up as 0 after GetValueOrDefault.
            nullable = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s =>
            {
              Decimal? nullable2 = s.GranTotalSinImpuesto;
              Decimal factorDeCambioUtilizado = s.FactorDeCambioUtilizado;
              return !nullable2.HasValue ? new Decimal?() : new Decimal?(nullable2.GetValueOrDefault() / factorDeCambioUtilizado);
            }));
            ventaResumen2.GranTotalSinImpuesto = Numeros.RedondearBancario(nullable.GetValueOrDefault(0M), 2);
            RenglonVentaResumen ventaResumen3 = renglonVentaResumen1;
            nullable = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s =>
            {
              Decimal? nullable3 = s.ImpuestoAdeclarar;
              Decimal factorDeCambioUtilizado = s.FactorDeCambioUtilizado;
              return !nullable3.HasValue ? new Decimal?() : new Decimal?(nullable3.GetValueOrDefault() / factorDeCambioUtilizado);
            }));
            ventaResumen3.Impuestos = Numeros.RedondearBancario(nullable.GetValueOrDefault(0M), 2);
            // Operaciones is the number of view rows in the group, not a sum of any column.
            ventaResumen1.Operaciones = source2.Count<VistaVentasGerencial>();
            ventaResumen1.Propina = Numeros.RedondearBancario(source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.MontoPropina / s.FactorDeCambioUtilizado)), 2);
            ventaResumen1.SubTotal = Numeros.RedondearBancario(source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.SubTotal / s.FactorDeCambioUtilizado)), 2);
            resumenSeccion1.Contado = ventaResumen1;
          }
          else
          {
            // Same fields as the converted branch but in the transaction currency: plain sums, no
            // division and no rounding.
            Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumenSeccion resumenSeccion2 = seccion;
            RenglonVentaResumen renglonVentaResumen3 = new RenglonVentaResumen();
            RenglonVentaResumen renglonVentaResumen4 = renglonVentaResumen3;
            Cantidades cantidades4 = new Cantidades();
            Cantidades cantidades5 = cantidades4;
            Decimal? nullable = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.TotalUnidadesSimples));
            cantidades5.Piezas = new Decimal?(nullable.GetValueOrDefault(0M));
            Cantidades cantidades6 = cantidades4;
            nullable = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.TotalUnidadesKilos));
            cantidades6.Kilos = new Decimal?(nullable.GetValueOrDefault(0M));
            renglonVentaResumen4.Cantidades = cantidades4;
            RenglonVentaResumen ventaResumen4 = renglonVentaResumen3;
            Costos costos = new Costos();
            // Mercancia comes from CostoActual and Produccion from CostoCap, in both branches.
            costos.Mercancia = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.CostoActual));
            costos.Produccion = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.CostoCap));
            ventaResumen4.Costos = costos;
            ventaResumen4.Delivery = new Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Delivery()
            {
              MontoEmpresa = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.DeliveryMontoEmpresa)),
              MontoTransportista = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.DeliveryMontoTransportista))
            };
            // Descuentos is filled before GranTotalConImpuesto here, the reverse of the converted
            // branch; the two assignments do not depend on each other.
            ventaResumen4.Descuentos = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.Descuentos));
            ventaResumen4.GranTotalConImpuesto = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.GranTotal));
            RenglonVentaResumen ventaResumen5 = renglonVentaResumen3;
            // Nullable sums skip null rows; GetValueOrDefault(0M) makes sure the line holds a
            // number and never null.
            nullable = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.GranTotalSinImpuesto));
            ventaResumen5.GranTotalSinImpuesto = nullable.GetValueOrDefault(0M);
            RenglonVentaResumen ventaResumen6 = renglonVentaResumen3;
            nullable = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.ImpuestoAdeclarar));
            ventaResumen6.Impuestos = nullable.GetValueOrDefault(0M);
            ventaResumen4.Operaciones = source2.Count<VistaVentasGerencial>();
            ventaResumen4.Propina = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.MontoPropina));
            ventaResumen4.SubTotal = source2.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.SubTotal));
            resumenSeccion2.Contado = ventaResumen4;
          }
        }
        // Credit line: only rows whose PorCaja is exactly false. If no such group exists, Credito
        // stays unset.
        var source3 = source1.FirstOrDefault(h => h.Key.PorCaja == false);
        if (source3 != null)
        {
          // Converted credit branch, built the same way as the converted cash branch but stored in
          // Credito.
          if (convertir)
          {
            Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumenSeccion resumenSeccion3 = seccion;
            RenglonVentaResumen renglonVentaResumen5 = new RenglonVentaResumen();
            RenglonVentaResumen renglonVentaResumen6 = renglonVentaResumen5;
            Cantidades cantidades7 = new Cantidades();
            Cantidades cantidades8 = cantidades7;
            Decimal? nullable = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.TotalUnidadesSimples));
            cantidades8.Piezas = new Decimal?(nullable.GetValueOrDefault(0M));
            Cantidades cantidades9 = cantidades7;
            nullable = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.TotalUnidadesKilos));
            cantidades9.Kilos = new Decimal?(nullable.GetValueOrDefault(0M));
            renglonVentaResumen6.Cantidades = cantidades7;
            RenglonVentaResumen ventaResumen7 = renglonVentaResumen5;
            Costos costos = new Costos();
            // Each cost is divided by its own row's factor, so rows recorded at different rates
            // are combined correctly before the single rounding of the total.
            costos.Mercancia = Numeros.RedondearBancario(source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.CostoActual / s.FactorDeCambioUtilizado)), 2);
            costos.Produccion = Numeros.RedondearBancario(source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.CostoCap / s.FactorDeCambioUtilizado)), 2);
            ventaResumen7.Costos = costos;
            ventaResumen7.Delivery = new Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Delivery()
            {
              MontoEmpresa = Numeros.RedondearBancario(source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.DeliveryMontoEmpresa / s.FactorDeCambioUtilizado)), 2),
              MontoTransportista = Numeros.RedondearBancario(source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.DeliveryMontoTransportista / s.FactorDeCambioUtilizado)), 2)
            };
            ventaResumen7.GranTotalConImpuesto = Numeros.RedondearBancario(source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.GranTotal / s.FactorDeCambioUtilizado)), 2);
            ventaResumen7.Descuentos = Numeros.RedondearBancario(source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.Descuentos / s.FactorDeCambioUtilizado)), 2);
            RenglonVentaResumen ventaResumen8 = renglonVentaResumen5;
            // Nulls are kept as null so that Sum ignores them rather than dividing a missing
            // amount.
            nullable = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s =>
            {
              Decimal? grandTotalSinImpuesto = s.GranTotalSinImpuesto;
              Decimal factorDeCambioUtilizado = s.FactorDeCambioUtilizado;
              return !grandTotalSinImpuesto.HasValue ? new Decimal?() : new Decimal?(grandTotalSinImpuesto.GetValueOrDefault() / factorDeCambioUtilizado);
            }));
            ventaResumen8.GranTotalSinImpuesto = Numeros.RedondearBancario(nullable.GetValueOrDefault(0M), 2);
            RenglonVentaResumen ventaResumen9 = renglonVentaResumen5;
            nullable = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s =>
            {
              Decimal? impuestoAdeclarar = s.ImpuestoAdeclarar;
              Decimal factorDeCambioUtilizado = s.FactorDeCambioUtilizado;
              return !impuestoAdeclarar.HasValue ? new Decimal?() : new Decimal?(impuestoAdeclarar.GetValueOrDefault() / factorDeCambioUtilizado);
            }));
            ventaResumen9.Impuestos = Numeros.RedondearBancario(nullable.GetValueOrDefault(0M), 2);
            ventaResumen7.Operaciones = source3.Count<VistaVentasGerencial>();
            ventaResumen7.Propina = Numeros.RedondearBancario(source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.MontoPropina / s.FactorDeCambioUtilizado)), 2);
            ventaResumen7.SubTotal = Numeros.RedondearBancario(source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.SubTotal / s.FactorDeCambioUtilizado)), 2);
            // Credito is assigned only after the whole line is built, so the section is never
            // handed a partly filled line.
            resumenSeccion3.Credito = ventaResumen7;
          }
          else
          {
            // Unconverted credit branch: raw sums in the transaction currency with no rounding,
            // like the unconverted cash branch.
            Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumenSeccion resumenSeccion4 = seccion;
            RenglonVentaResumen renglonVentaResumen7 = new RenglonVentaResumen();
            RenglonVentaResumen renglonVentaResumen8 = renglonVentaResumen7;
            Cantidades cantidades10 = new Cantidades();
            Cantidades cantidades11 = cantidades10;
            Decimal? nullable = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.TotalUnidadesSimples));
            cantidades11.Piezas = new Decimal?(nullable.GetValueOrDefault(0M));
            Cantidades cantidades12 = cantidades10;
            nullable = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.TotalUnidadesKilos));
            cantidades12.Kilos = new Decimal?(nullable.GetValueOrDefault(0M));
            renglonVentaResumen8.Cantidades = cantidades10;
            RenglonVentaResumen ventaResumen10 = renglonVentaResumen7;
            Costos costos = new Costos();
            costos.Mercancia = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.CostoActual));
            costos.Produccion = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.CostoCap));
            ventaResumen10.Costos = costos;
            ventaResumen10.Delivery = new Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Delivery()
            {
              MontoEmpresa = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.DeliveryMontoEmpresa)),
              MontoTransportista = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.DeliveryMontoTransportista))
            };
            // Delivery, discount and grand total sums are taken as stored, with no exchange factor
            // applied.
            ventaResumen10.Descuentos = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.Descuentos));
            ventaResumen10.GranTotalConImpuesto = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.GranTotal));
            RenglonVentaResumen ventaResumen11 = renglonVentaResumen7;
            nullable = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.GranTotalSinImpuesto));
            ventaResumen11.GranTotalSinImpuesto = nullable.GetValueOrDefault(0M);
            RenglonVentaResumen ventaResumen12 = renglonVentaResumen7;
            nullable = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal?>) (s => s.ImpuestoAdeclarar));
            ventaResumen12.Impuestos = nullable.GetValueOrDefault(0M);
            // Count of credit rows in the group; it is not affected by conversion.
            ventaResumen10.Operaciones = source3.Count<VistaVentasGerencial>();
            ventaResumen10.Propina = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.MontoPropina));
            ventaResumen10.SubTotal = source3.Sum<VistaVentasGerencial>((Func<VistaVentasGerencial, Decimal>) (s => s.SubTotal));
            resumenSeccion4.Credito = ventaResumen10;
          }
        }
        // Totals the section from whichever of Contado and Credito were set; a line may be missing
        // when its group had no rows.
        Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumenSeccion.Totalizar(seccion);
        return seccion;
      }
      catch (Exception ex)
      {
        // Any failure, including a cancelled token or a failed query, is wrapped in a generic
        // Exception with this message. Callers have to look at InnerException to find the real
        // cause.
        throw new Exception("Error al totalizar ventas", ex);
      }
    }
  }
}
