using Microsoft.EntityFrameworkCore;

using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.Prime.Models;
using Cantidades = PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Cantidades;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;

/// <summary>
/// Fábrica de reporte de inventario actual 
/// </summary>
/// <param name="compania">Compañía.</param>
/// <param name="usuarioDbMivonex">Usuario Db</param>
public class InventarioResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex) : ReporteFactoryBase<MivonexContext, PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.ReporteInventarioResumen>(compania, usuarioDbMivonex)
{
    #region Métodos públicos 
    /// <summary>
    /// Builds the current stock summary for the company: quantities per warehouse and unit
    /// presentation, plus cost value per currency. Both come from the same filtered rows.
    /// </summary>
    public override async Task<PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.ReporteInventarioResumen> Generar(MivonexContext context, CancellationToken cancellationToken = default)
    {
        // Only rows of this company's inventory with a quantity above zero are loaded, so zero or
        // negative stock never adds to any total. The rows are then grouped in memory, not in the
        // database.
        var dataRaw = await context.VistaItemsUnidadesCapasExistencias.Where(v => v.InvIuc == this.Compania.CodigoInventario && v.Cantidad > 0).ToListAsync(cancellationToken);

        // Crea una lista de los grupos de la lista de datos agrupados por depósito (para luego organizar cada depósito por presentación de unidad)..
        var grupoDatosDeposito = dataRaw.GroupBy(c => new
        {
            c.IdDeposito
        }).ToList();

        // Groups the same rows by cost currency, regardless of warehouse, so amounts in different
        // currencies are never added together and each currency gives exactly one amount.
        var grupoDatosVentaMoneda = dataRaw.GroupBy(c => new
        {
            c.IuccostoActualInventarioMoneda
        }).ToList();

        // Crea una lista de los grupos de la lista de datos agrupados por depósito, porque no siempre el resultado es ordenado,
        //  por lo que un DataGrid que contuviera 3 depósitos, ese mismo depósito saldría en las 3 filas, desconcertando al lector
        //  del reporte..
        var detalleAlmacenes = grupoDatosDeposito.Select(
            d => new PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones.ResumenAlmacen()
            {
                Id = d.Key.IdDeposito,

                // Busca los detalles de use almacén por presentación de unidad...

                Existencias = [.. d.ToList().GroupBy(u => new
                {
                    u.IdUnidad
                })
                .Select(
                    e => new PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones.ExistenciasPresentacion()
                    {
                        Id = e.Key.IdUnidad,

                        Cantidades = new Cantidades()
                        {
                            Piezas = e.Sum(su => su.CantidadPiezas),
                            Kilos = e.Sum(su => su.CantidadKilos),
                            Fraccionado = e.Sum(su => su.CantidadFraccionado),
                            MetrosCuadrados = e.Sum(su => su.CantidadMetrosCuadrados),
                            MetrosCubicos = e.Sum(su => su.CantidadMetrosCubicos),
                            Pies = e.Sum(su => su.CantidadMetrosCubicos),
                        }
                    })]



            }
        ).ToList();

        // Each currency amount is the sum of quantity times current cost. For example, 3 units at
        // 10 and 2 units at 5 in the same currency give 40. If no row passes the filter, the
        // warehouse list and the currency list are both empty rather than null.
        PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones.InventarioResumen detalle =
            new()
            {
                Almacenes = detalleAlmacenes,

                ValorCosto = new PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones.ValorMonetario()
                {
                    Monedas = grupoDatosVentaMoneda.Select(
                        t => new MontoMonedaModel()
                        {
                            Moneda = MonedaModel.GetMonedaModel(t.Key.IuccostoActualInventarioMoneda),

                            Monto = t.Sum(h => h.Cantidad * h.IuccostoActualInventario)
                        }).ToList()
                }
            };


        // Finalmente el reporte terminado..
        return new PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.ReporteInventarioResumen()
        {
            Info = new()
            {
                Titulo = Texto.ReporteInventarioActualTitulo
            },

            Contenido = detalle
        };
    }
    #endregion
}
