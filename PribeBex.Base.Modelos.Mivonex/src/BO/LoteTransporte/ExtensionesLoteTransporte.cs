/*
 * Returns the id of the open upload transport lot for a company and site, reusing the newest lot
 * not marked closed or inserting and saving a new one when none exists.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.BO.LoteTransporte;

internal static class ExtensionesLoteTransporte
{
    public static async Task<int> LoteTransporteActual(this MivonexInvContext contextoDb, Compania compania, CancellationToken cancellationToken = default)
    {
        // Obtener el lote de transporte actual (asegurarse que haya una para trabajar)
        LoteTransporteSubida? registroLoteTransporte =
            await contextoDb
            .LoteTransporteSubida
            .OrderByDescending(m => m.IdLoteTransporte)
            .FirstOrDefaultAsync(l => l.IdCompania == compania.CodigoCompania && l.IdSedeCompania == compania.CodigoSede && l.Cerrado == false,
            cancellationToken);

        // If several open lots match, the descending order makes this the one with the highest
        // IdLoteTransporte; a lot is created only when none matches.
        if (registroLoteTransporte == null)
        {
            registroLoteTransporte = new LoteTransporteSubida()
            {
                IdCompania = compania.CodigoCompania,
                IdSedeCompania = compania.CodigoSede
            };
            contextoDb.LoteTransporteSubida.Add(registroLoteTransporte);

            // The lot is saved here, before its id is read, so any key value produced by the
            // insert is already on the entity when it is returned.
            await contextoDb.SaveChangesAsync(cancellationToken);
        }

        return registroLoteTransporte.IdLoteTransporte;
    }
}
