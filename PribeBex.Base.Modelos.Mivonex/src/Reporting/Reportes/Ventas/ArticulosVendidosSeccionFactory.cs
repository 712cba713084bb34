/*
 * Builds a report of the best-selling items per section for a company and date range, choosing the
 * section level from how varied the filtered sales are. The constructors pass company, user and
 * either one day or a from/to pair to the base factory and store the display currency in
 * Parametros. Generar builds one filtered query and runs up to three distinct-count queries on it
 * to pick the grouping column. It then runs one grouped query and turns each group into a row
 * holding its top items by quantity.
 */
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Cpa = PribeBex.Base.Modelos.Mivonex.BO.Companias;
using MA = PribeBex.Prime.Models;
using RErVen = PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using Usu = PribeBex.Base.Modelos.Mivonex.Usuarios;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;

/// <summary>
/// Parametros, which Generar reads for dates, company and site, comes from the base class; the
/// constructors fill it through the base call.
/// </summary>
public class ArticulosVendidosSeccionFactory : ReporteFechaMivonexInvContextFactoryBase<RErVen.ReporteArticulosVendidosSeccion>
{

    /// <summary>
    /// Single-day form: Dia goes to the base, so the range Generar reads from Parametros.RangoFecha
    /// is whatever the base builds from that one day.
    /// </summary>
    public ArticulosVendidosSeccionFactory(Cpa.Compania compania, Usu.UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania,
        usuarioDbMivonex,
        Dia)
    {
        Parametros.CodigoMonedaMostrar = moneda;
    }
    /// <summary>
    /// Range form: both dates go to the base; as in the other form, the currency code is set only
    /// after the base call has run.
    /// </summary>
    public ArticulosVendidosSeccionFactory(Cpa.Compania compania, Usu.UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania,
        usuarioDbMivonex,
        FechaDesde,
        FechaHasta)
    {
        Parametros.CodigoMonedaMostrar = moneda;
    }

    /// <summary>
    /// Sales are grouped by the first of category, department class or department that has at least
    /// umbral distinct values; umbral groups are listed, each with its top ten items by quantity.
    /// </summary>
    public override async Task<RErVen.ReporteArticulosVendidosSeccion> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
    {
        // Caps the item lines inside each section row, not the number of rows.
        const int top = 10;
        // Used twice: as the minimum distinct count for a level to be chosen and as the number of
        // section rows taken, so changing it changes both the choice and the row count.
        const int umbral = 3;

        // The date test is half-open, so a row dated exactly at HastaMas1 is left out while every
        // earlier moment counts. Rows also need VentaRealizada equal to 1 and Anulado equal to 0.
        // The query is only composed here and runs at the first CountAsync.
        var query = context.VistaArticulosVendidosGerencial
            .Where(v => v.FechaValidacion >= Parametros.RangoFecha.Desde && v.FechaValidacion < Parametros.RangoFecha.HastaMas1
            && v.VentaRealizada == 1
            && v.Anulado == 0)
            ;
        // A null company code keeps all companies. Because this filter is added before any count,
        // the level choice and the final rows see the same rows.
        if (Parametros.CodigoCompania is not null)
        {
            query = query.Where(v => v.IdCompania == Parametros.CodigoCompania);
        }

        // Same rule for the site: a null code means no site filter.
        if (Parametros.CodigoSedeCompania is not null)
        {
            query = query.Where(v => v.IdSedeCompania == Parametros.CodigoSedeCompania);
        }

        // Null counts as one distinct value here, so a column with two names plus null rows
        // reaches the threshold of three.
        var hayCategorias = await query.Select(v => v.Categoria).Distinct().CountAsync(cancellationToken) >= umbral;
        bool hayClaseDepartamento = false;
        if (!hayCategorias)
        {
            // Department class is counted only when categories fall short, which saves a query
            // when categories win.
            hayClaseDepartamento = await query.Select(v => v.ClaseDepartamentoItem).Distinct().CountAsync(cancellationToken) >= umbral;
        }
        bool hayDepartamento = false;
        if (!hayCategorias && !hayClaseDepartamento)
        {
            hayDepartamento = await query.Select(v => v.DepartamentoItem).Distinct().CountAsync(cancellationToken) >= umbral;
        }
        List<Renglones.RenglonArticuloVendidoSeccion> renglones = [];
        if (hayCategorias)
        {
            // ToList runs the grouping on the server and pulls each group's rows into memory; the
            // per-item grouping inside the lambda runs in LINQ to Objects.
            renglones = query.GroupBy(g => new { g.Categoria }).OrderByDescending(g => g.Sum(x => x.CpoCant)).ThenBy(g => g.Key.Categoria).Take(umbral)
                             .ToList().Select(g =>
                             {
                                 // Items are grouped by description alone, so one description
                                 // under several codes becomes a single line. Cantidad is the same
                                 // sum used for ordering, and a null description stays null in
                                 // Concepto.
                                 var rv = new Renglones.RenglonArticuloVendidoSeccion
                                 {
                                     Id = g.Key.Categoria ?? Texto.SinEspecificar,
                                     Nombre = g.Key.Categoria ?? Texto.SinEspecificar,
                                     Contenido = g.GroupBy(i => new { i.DescripcionItem })
                                     .OrderByDescending(o => o.Sum(x => x.CpoCant)).Take(top)
                             .Select(r => new MA.CantidadConceptoMontoModel
                             {
                                 Cantidad = r.Sum(s => s.CpoCant),
                                 Concepto = r.Key.DescripcionItem,
                             }).ToList(),
                                 };
                                 return rv;
                             }).ToList();
        }
        else if (hayClaseDepartamento)
        {
            // Example: class totals X=50, Y=50, Z=20, W=10 give rows X, Y, Z, with X ahead of Y
            // only through the ascending key tie-break.
            renglones = query.GroupBy(g => new { g.ClaseDepartamentoItem }).OrderByDescending(g => g.Sum(x => x.CpoCant)).ThenBy(g => g.Key.ClaseDepartamentoItem).Take(umbral)
                             .ToList().Select(g =>
                             {
                                 var rv = new Renglones.RenglonArticuloVendidoSeccion
                                 {
                                     Id = g.Key.ClaseDepartamentoItem ?? Texto.SinEspecificar,
                                     Nombre = g.Key.ClaseDepartamentoItem ?? Texto.SinEspecificar,
                                     Contenido = g.GroupBy(i => new { i.DescripcionItem })
                                     .OrderByDescending(o => o.Sum(x => x.CpoCant)).Take(top)
                             .Select(r => new MA.CantidadConceptoMontoModel
                             {
                                 Cantidad = r.Sum(s => s.CpoCant),
                                 Concepto = r.Key.DescripcionItem,
                             }).ToList(),
                                 };
                                 return rv;
                             }).ToList();
        }
        else
        {
            // This is the fallback, used even when departments also fall short of umbral; it then
            // lists as many departments as exist, possibly none.
            renglones = query.GroupBy(g => new { g.DepartamentoItem, g.DescripcionDepartamentoItem }).OrderByDescending(g => g.Sum(x => x.CpoCant)).ThenBy(g => g.Key.DepartamentoItem).Take(umbral)
                             .ToList().Select(g =>
                             {
                                 // A null category or class key shows Texto.SinEspecificar in both
                                 // Id and Nombre. Here, though, the group key is the code and
                                 // description pair, so a code seen with two descriptions yields
                                 // two rows sharing one Id.
                                 var rv = new Renglones.RenglonArticuloVendidoSeccion
                                 {
                                     Id = g.Key.DepartamentoItem ?? Texto.SinEspecificar,
                                     Nombre = g.Key.DescripcionDepartamentoItem ?? Texto.SinEspecificar,
                                     Contenido = g.GroupBy(i => new { i.DescripcionItem })
                                     .OrderByDescending(o => o.Sum(x => x.CpoCant)).Take(top)
                             .Select(r => new MA.CantidadConceptoMontoModel
                             {
                                 Cantidad = r.Sum(s => s.CpoCant),
                                 Concepto = r.Key.DescripcionItem,
                             }).ToList(),
                                 };
                                 return rv;
                             }).ToList();
        }

        // An empty range yields an empty report, not null.
        return [.. renglones];
    }
}
