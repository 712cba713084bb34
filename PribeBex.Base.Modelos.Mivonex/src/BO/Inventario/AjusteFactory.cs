/*
 * Loads one inventory adjustment with its movements and their items, then maps it into a
 * TrnAjusteInventario transaction. The header takes its validity flags from AjusteRealizado and
 * its company, site and inventory codes from the adjustment, and each movement becomes one line.
 * Nullable quantities, costs and dates fall back to zero or the context's current date.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Transacciones;
using PribeBex.Dto.Mivonex.Mivonex.BO;
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario;

public static class AjusteFactory
{
    public static async Task<TrnAjusteInventario> GetTrnAjusteInventario(MivonexContext mivonexContext, int id, CancellationToken cancellationToken = default)
    {            
        // The ThenInclude chain loads the item navigation that each line reads for its
        // description, in the same query as the adjustment.
        var ajuste = await mivonexContext.AjusteInventario
                    .Include(i => i.MovimientoInventarioA)
                    .ThenInclude(m => m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
                    .FirstOrDefaultAsync(i => i.IdAjuste == id, cancellationToken);

        // Valido and Validable are always opposite: AjusteRealizado 1 gives Valido true and
        // Validable false, while any other value, such as 0, gives the reverse.
        var result = new TrnAjusteInventario
        {
            Id = ajuste.IdAjuste,
            InfoTransaccion = new InfoTransaccion
            {
                Valido = ajuste.AjusteRealizado == 1,
                CreacionPor = ajuste.RealizadoPor,
                FechaCreacion = ajuste.Fecha ?? mivonexContext.FechaActual(),
                Validable = ajuste.AjusteRealizado != 1,
                FechaValidacion = ajuste.Fecha ?? mivonexContext.FechaActual()
            },
            InfoCompaniaTransaccion = new InfoCompaniaTransaccion()
            {
                CodigoCompania = ajuste.IdCompania,
                CodigoSedeCompania = ajuste.IdSedeCompania,
                CodigoInventario = ajuste.Inv
            },
            Renglones = ajuste.MovimientoInventarioA.Select(m => new RenglonMovimientoInventario
            {
                Id = m.IdMovimientoInventario,
                Cant = m.DiferenciaAjuste ?? 0,
                Clave = new()
                {
                    Codigo = m.IdItem,
                    Capa = m.ItemCapaCodigo,
                    Unidad = m.IdUnidad,
                    Inventario = m.Inv
                },
                ItemDescripcion = m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta,
                IdDeposito = m.IdDeposito,
                CostoUnitario = m.CostoUnitario ?? 0,
                CodigoMonedaTransaccion = m.MonedaTransaccion
            }).ToList()
        };

        return result;

    }
}
