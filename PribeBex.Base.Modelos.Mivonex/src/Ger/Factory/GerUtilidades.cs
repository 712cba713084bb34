/*
 * Reads today's foreign-currency factors from the Monedas table and stamps them with the database
 * server's date rather than the client clock.
 */
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.Ger.Dto;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex.Ger.Factory;

public static class GerUtilidades
{
    /// <summary>
    /// Las cotizaciones vigentes hoy: una por cada moneda extranjera que tiene factor de conversión.
    /// </summary>
    public static async Task<List<ECotizacionIntracompania>> ObtenerCotizacionesDia(MivonexInvContext contextoDb, CancellationToken cancellationToken = default)
    {
        // Date drops the time part, so every returned row carries midnight of the server's current
        // day, whatever day the stored factor was set.
        DateTime hoy = FechaDb.FechaActual(contextoDb).Date;
        return await contextoDb.Monedas.AsNoTracking()
            .Where(m => m.MonedaExtranjera == 1 && m.FactorConversion != null)
            .OrderBy(m => m.IdMoneda)
            .Select(m => new ECotizacionIntracompania
            {
                CodigoMoneda = m.IdMoneda,
                Simbolo = m.Simbolo,
                Factor = m.FactorConversion!.Value,
                Fecha = hoy
            })
            .ToListAsync(cancellationToken);
    }
}
