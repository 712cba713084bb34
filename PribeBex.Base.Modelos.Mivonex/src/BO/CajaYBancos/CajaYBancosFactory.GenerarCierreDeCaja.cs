/*
 * Builds a cash-closing report from the VistaCierreDeCaja view, optionally narrowed by company,
 * site and currency, by register, and by shift (jornada) or by the still-unassigned period when no
 * shift is given. Three queries (view rows, completed sales, and valid inventory movements of
 * completed, non-annulled sales) receive matching filters, but only the view rows are loaded up
 * front. If none match, the method returns null. Otherwise it fills the sections, totals and
 * per-payment-method tally from those rows, then runs further queries for the last closing,
 * neighbouring shifts, tips, sale counts and, if enabled, items sold.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Tipos;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

 public static partial class CajaYBancosFactory
{
    public static async Task<PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos.CierreDeCaja?> GenerarCierreDeCaja(MivonexInvContext contextoDb, Compania? compania, string? codigoCajaAbierta, int? codigoJornada, bool quitarAnulados, CancellationToken cancellationToken)
    {
        // Set to true only when both a company and a register code are given. It gates the
        // last-closing lookup, which dereferences compania with the null-forgiving operator.
        bool filtrarPorCaja = false;
        IQueryable<VistaCierreDeCaja> query = contextoDb.VistaCierreDeCaja;
        IQueryable<PribeBex.DataContext.Mivonex.EntitiesInv.Ventas> queryVentas = contextoDb.Ventas
            .Where(v => v.VentaRealizada == 1);
        // Annulled movements and annulled sales are excluded here, so the items-sold list never
        // counts them, whatever quitarAnulados says.
        IQueryable<MovimientoInventarioA> queryInventario = contextoDb.MovimientoInventarioA
            .Where(m => m.Valido == 1 && m.Anulado == 0 && m.IdVentaNavigation.VentaRealizada == 1 && m.IdVentaNavigation.Anulado == 0);
        // This affects only the view rows. The sales query keeps annulled sales so that the
        // Anulaciones count below can still find them.
        if(quitarAnulados)
        {
            query = query.Where(c => c.Anulado == false);
        }
        if (compania is not null)
        {
            queryVentas = queryVentas.Where(c => c.IdCompania == compania.CodigoCompania && c.IdSedeCompania == compania.CodigoSede && c.MonedaTransaccion == compania.Moneda.CodigoMoneda);
            query = query.Where(c => c.IdCompania == compania.CodigoCompania && c.IdSedeCompania == compania.CodigoSede && c.MonedaTransaccion == compania.Moneda.CodigoMoneda);
            queryInventario = queryInventario.Where(c => c.IdVentaNavigation.IdCompania == compania.CodigoCompania && c.IdVentaNavigation.IdSedeCompania == compania.CodigoSede && c.IdVentaNavigation.MonedaTransaccion == compania.Moneda.CodigoMoneda);
            // The register filter on the view rows applies only together with a company. Without a
            // company, codigoCajaAbierta narrows only sales and inventory, in the no-shift branch
            // below.
            if (codigoCajaAbierta is not null)
            {
                query = query.Where(c => c.IdCaja == codigoCajaAbierta);
                filtrarPorCaja = true;
            }
        }
        if (codigoJornada is not null)
        {
            query = query.Where(c => c.IdJornada == (int?)codigoJornada.Value);
            // A sale matches if any of its cash movements belongs to the shift, so a sale with
            // movements in two shifts is counted in both.
            queryVentas = queryVentas.Where(s => s.MovimientoCaja.Any(m => m.IdJornada == codigoJornada.Value));
            queryInventario = queryInventario.Where(s => s.IdVentaNavigation.MovimientoCaja.Any(m => m.IdJornada == codigoJornada.Value));
        }
        else
        {
            // A null codigoJornada selects rows not yet assigned to any shift, not rows from all
            // shifts.
            query = query.Where(c => c.IdJornada == null);
            if (codigoCajaAbierta is not null)
            {
                queryVentas = queryVentas.Where(s => s.MovimientoCaja.Any(m => m.IdCaja == codigoCajaAbierta && m.IdJornada == null));
                queryInventario = queryInventario.Where(s => s.IdVentaNavigation.MovimientoCaja.Any(m => m.IdCaja == codigoCajaAbierta && m.IdJornada == null));
            }
            else
            {
                queryVentas = queryVentas.Where(s => s.MovimientoCaja.Any(m => m.IdJornada == null));
                queryInventario = queryInventario.Where(s => s.IdVentaNavigation.MovimientoCaja.Any(m => m.IdJornada == null));
            }
        }

        // Only the view query is materialized here. The sales and inventory queries stay deferred
        // until their later awaits.
        var lista = await query.AsNoTracking().ToListAsync(cancellationToken);
        if (lista.Count > 0)
        {
            // The range spans the earliest and latest Fecha among the loaded rows.
            var rango = new RangoFechas(lista.Min(l => l.Fecha), lista.Max(l => l.Fecha), false);
            // Header fields come from the first row. Without company and register filters the rows
            // may span several registers, and the first row decides.
            var salidita = new PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos.CierreDeCaja()
            {
                Jornada = lista.First().IdJornada,
                CodigoCaja = lista.First().IdCaja,
                CodigoCompania = lista.First().IdCompania,
                CodigoSede = lista.First().IdSedeCompania,
                RangoFechas = (RangoFechasModel)rango,
                DescriptorPeriodo = rango.DescripcionPeriodo,
            };
            if(filtrarPorCaja)
            {
                // The highest IdMovimiento with operation "CIERRE" for this company, site and
                // register is taken as the last closing. It is null when there is none.
                var movimientoCaja = await contextoDb.MovimientoCaja
                    .OrderByDescending(o => o.IdMovimiento)
                    .FirstOrDefaultAsync(m => m.IdCompania == compania!.CodigoCompania && m.IdSedeCompania == compania.CodigoSede && m.IdCaja == codigoCajaAbierta && m.IdOperacionCaja == "CIERRE");
                salidita.CodigoUltimoCierre = movimientoCaja?.IdMovimiento;
            }
           
            // Each section is filtered from the same loaded list. The four income sections all
            // receive the same Ingresos collection.
            LlenarSeccion(lista, SeccionCierreDeCaja.Fondeo, salidita.Fondeos, true);
            LlenarSeccion(lista, SeccionCierreDeCaja.IngresoVentasFact, salidita.Ingresos, true);
            LlenarSeccion(lista, SeccionCierreDeCaja.IngresoVentasNoFact, salidita.Ingresos, true);
            LlenarSeccion(lista, SeccionCierreDeCaja.IngresoDelivery, salidita.Ingresos, true);
            LlenarSeccion(lista, SeccionCierreDeCaja.IngresoOtros, salidita.Ingresos, true);
            LlenarSeccion(lista, SeccionCierreDeCaja.EgresoCompras, salidita.Egresos, true);
            LlenarSeccion(lista, SeccionCierreDeCaja.Retiro, salidita.Retiros, true);

            LlenarSeccionBalanceMonedaExtranjera(lista, SeccionCierreDeCaja.IngresoVentasFact, salidita.IngresoCajaUsd);
            LlenarSeccionBalanceMonedaExtranjera(lista, SeccionCierreDeCaja.IngresoVentasNoFact, salidita.IngresoCajaUsd);
            LlenarSeccionBalanceMonedaExtranjera(lista, SeccionCierreDeCaja.IngresoDelivery, salidita.IngresoCajaUsd);
            LlenarSeccionBalanceMonedaExtranjera(lista, SeccionCierreDeCaja.IngresoOtros, salidita.IngresoCajaUsd);
            LlenarSeccionBalanceMonedaExtranjera(lista, SeccionCierreDeCaja.EgresoCompras, salidita.EgresoCajaUsd);
            // Titles are set only on objects that exist after the balance calls.
            if (salidita.IngresoCajaUsd is not null)
            {
                salidita.IngresoCajaUsd.Titulo = "ING EXPR";
            }
            if (salidita.EgresoCajaUsd is not null)
            {
                salidita.EgresoCajaUsd.Titulo = "EGR EXPR";
            }



            // Runs after every section call so the totals see all of them.
            TotalizarCaja(salidita);

            // Groups rows by payment method id, its description, closing currency and physical
            // flag, so one method in two currencies yields two entries. For example, cash rows of
            // 10 and 15 in one currency plus 5 in another give entries of 25 and 5. A null
            // MontoParaCierre counts as 0, while MontoMonedaLocal sums Monto.
            var listaCuadre = lista.GroupBy(g => new { g.IdFormaDePago, g.DescripcionFormaDePago, g.MonedaParaCierre, g.Fisico }).ToList();

            salidita.Cuadre = listaCuadre.Select(s => new MontoMonedaMedioDePago
            {
                Monto = new MontoMonedaModel
                {
                    Moneda = MonedaModel.GetMonedaModel(s.Key.MonedaParaCierre),
                    Monto = s.Sum(p => p.MontoParaCierre ?? 0)
                },
                MedioDePago = new MedioDePagoEncabezado()
                {
                    Id = s.Key.IdFormaDePago,
                    Nombre = s.Key.DescripcionFormaDePago,
                    Fisico = s.Key.Fisico ?? false
                },
                MontoMonedaLocal = s.Sum(p => p.Monto),
            }).ToList();

            /////////////Jornada/Caja anterior
            if(salidita.Jornada is not null)
            {
                // The previous shift is the highest IdJornada below the current one for the same
                // company and site. Its FechaApertura is what gets stored as
                // FechaCierreJornadaAnterior.
                var jornadaAnterior = await contextoDb.JornadaCaja
                    .OrderByDescending(o => o.IdJornada)
                    .Where(j => j.IdCompania == salidita.CodigoCompania 
                             && j.IdSedeCompania == salidita.CodigoSede
                             && j.IdJornada < salidita.Jornada.Value)
                    .FirstOrDefaultAsync();
                salidita.JornadaAnterior = jornadaAnterior?.IdJornada;
                salidita.FechaCierreJornadaAnterior = jornadaAnterior?.FechaApertura;

                // The next shift is the lowest IdJornada above the current one, found the same
                // way.
                var jornadaSiguiente = await contextoDb.JornadaCaja
                    .OrderBy(o => o.IdJornada)
                    .Where(j => j.IdCompania == salidita.CodigoCompania
                             && j.IdSedeCompania == salidita.CodigoSede
                             && j.IdJornada > salidita.Jornada.Value)
                    .FirstOrDefaultAsync();
                salidita.JornadaSiguiete = jornadaSiguiente?.IdJornada;
                salidita.FechaCierreJornadaSiguiente = jornadaSiguiente?.FechaApertura;
            }
            // Tips come from non-annulled sales with a non-zero tip, grouped by currency and user
            // name. Both Monto and MontoMonedaLocal receive the same sum.
            var listaAgrupPropinas = await queryVentas
                .Where(p => p.Anulado == 0 && p.MontoPropina != 0)
                .Include(p => p.IdUsuarioNavigation)
                .GroupBy(s => new { s.MonedaTransaccion, Nombre = s.IdUsuarioNavigation.Nombre })
                .AsNoTracking()
                .ToListAsync();
            salidita.Propinas.Conceptos = listaAgrupPropinas.Select(c => new ConceptoMontoModel
            {
                CodigoMoneda = c.Key.MonedaTransaccion,
                Concepto = c.Key.Nombre.MayusculaInicial(),
                Monto = c.Sum(a => a.MontoPropina),
                MontoMonedaLocal = c.Sum(a => a.MontoPropina)
            }).ToList();

            // A sale with GranTotal of zero or more counts as a sale, and a negative one counts as
            // a return. Annulled sales are counted separately, whatever their sign.
            salidita.OperacionesVentas.Ventas = await queryVentas
                .Where(s => s.Anulado == 0 && s.GranTotal >= 0)
                .CountAsync();
            salidita.OperacionesVentas.Devoluciones = await queryVentas
                .Where(s => s.Anulado == 0 && s.GranTotal < 0)
                .CountAsync();
            salidita.OperacionesVentas.Anulaciones = await queryVentas
                .Where(s => s.Anulado == 1)
                .CountAsync();

            bool mostrarArticulosVendidos = false;
            // With a register code, the section is shown if that register enables either the
            // quantity or the amount flag. Without one, it is shown if any register enables either
            // flag.
            if (salidita.CodigoCaja is not null)
            {
                mostrarArticulosVendidos = await contextoDb.Cajas
                    .AnyAsync(c => c.IdCaja == salidita.CodigoCaja &&
                                    (c.CierreSeccionArticulosVendidosCant ||
                                    c.CierreSeccionArticulosVendidosMonto));
            }
            else
            {
                mostrarArticulosVendidos = await contextoDb.Cajas
                 .AnyAsync(c => c.CierreSeccionArticulosVendidosCant ||
                                 c.CierreSeccionArticulosVendidosMonto);
            }

            if (mostrarArticulosVendidos)
            {
                var listaArt = await queryInventario
                    .Include(m => m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
                    .AsNoTracking()
                    .ToListAsync();

                // The first grouping is by the unit entity and the second by description and unit
                // id, so separate unit entities sharing both collapse into one line. The quantity
                // is the nested sum over both levels. Unit "DEF" shows the bare description. Any
                // other unit is prefixed, for example "CJ" with "Agua" gives "CJ Agua".
                var concepto = listaArt
                    .GroupBy(g => new { g.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades })
                    .GroupBy(g => new { g.Key.ItemsUnidades.IdItemNavigation.DescripcionCompleta, g.Key.ItemsUnidades.IdUnidad })
                    .Select(s => new CantidadConceptoMontoModel
                    {
                        Cantidad = s.Sum(c => c.Sum(s2 => s2.Cant)),
                        Concepto = s.Key.IdUnidad == "DEF" ?
                            s.Key.DescripcionCompleta
                            :
                            $"{s.Key.IdUnidad} {s.Key.DescripcionCompleta}",
                    })
                    .ToList();
                // Items are listed by quantity sold, largest first.
                salidita.ArticulosVendidos = concepto.OrderByDescending(o => o.Cantidad).ToList();
            }

            return salidita;
        }
        // Null is returned whenever no view rows match, even if matching sales exist.
        return null;
    }
}
