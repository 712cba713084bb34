/*
 * Builds a one-day inventory summary report. The constructor pins the date range to the given day.
 * Generar then loads the inventory cut as of that range's end date and groups the rows in memory
 * in two independent ways. Grouping by warehouse and then by unit code sums pieces, kilos and
 * fractional quantities. Grouping by currency totals the cost. The result is wrapped with a title
 * and the period description.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.Base.Modelos.Mivonex.Usuarios;

using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones;

using Microsoft.EntityFrameworkCore;

using PribeBex.Prime.Models;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;

public class InventarioResumenFechaFactory : ReporteFechaFactoryBase<ReporteInventarioResumen> {
    public InventarioResumenFechaFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime dia)
    : base(compania, usuarioDbMivonex, dia) {
        // Narrows the inherited range to the given day, so the cut date Generar reads from Hasta
        // is that day's upper bound.
        Parametros.RangoFecha.EstablecerDia(dia);

    }

    public override async Task<ReporteInventarioResumen> Generar(MivonexContext context, CancellationToken cancellationToken = default) {
        var fechaCorte = Parametros.RangoFecha.Hasta;
        // ToListAsync runs the query once and materialises the rows, so both groupings below reuse
        // the same result set.
        var cInventario = await context.CorteInventarioALaFecha(fechaCorte
            , Parametros.CodigoInventarioCompania, Compania.CodigoMoneda, "DEF", "USD").ToListAsync(cancellationToken);

        // Each row lands in exactly one warehouse group and one currency group, so every quantity
        // and cost is counted once per view.
        var fDeposito = cInventario.GroupBy(c => new { c.CodigoDeposito }).ToList();
        var fMoneda = cInventario.GroupBy(c => new { c.Moneda }).ToList();
        // If the cut returns no rows, both Almacenes and Monedas end up as empty lists.
        var inventario = new InventarioResumen() {
            FechaCorte = fechaCorte,
            Almacenes = fDeposito.Select(d => new ResumenAlmacen() {
                Id = d.Key.CodigoDeposito,
                Existencias = d.ToList().GroupBy(u => new { u.CodigoUnidad }).ToList().Select(e => new ExistenciasPresentacion() {
                    Id = e.Key.CodigoUnidad,
                    Cantidades = new Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Cantidades() {
                        Piezas = e.Sum(su => su.CantidadPiezaCorte),
                        Kilos = e.Sum(su => su.CantidadKgCorte),
                        Fraccionado = e.Sum(su => su.CantidadFraccionadaCorte),
                    }
                }).ToList()
            }).ToList(),
            ValorCosto = new ValorMonetario() {
                Monedas = fMoneda.Select(t => new MontoMonedaModel() {
                    Moneda = MonedaModel.GetMonedaModel(t.Key.Moneda),
                    Monto = t.Sum(h => h.CostoTotalCorte) ?? 0,
                }).ToList()
            }
        };
        // Sumario falls back to an empty string when the range has no period description.
        return new ReporteInventarioResumen {
            Info = new() { Titulo = Texto.ResumenCorteInventario, Sumario = Parametros.RangoFecha.DescripcionPeriodo ?? "" },
            Contenido = inventario
        };
    }
}
