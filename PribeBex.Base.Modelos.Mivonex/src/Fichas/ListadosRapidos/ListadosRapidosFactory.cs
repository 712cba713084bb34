/*
 * Supplies quick pick lists from the Mivonex context: the staff of one company site, optionally
 * limited to sellers or servers, and all activities. Each method runs its query first and then
 * maps the rows in memory to code-and-caption entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PribeBex.Base.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;
using Personal = PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves.Personal;

namespace PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos;

public static class ListadosRapidosFactory
{
    #region Personal
    public static async Task<List<Personal>> ListadoPersonal(MivonexContext context, BO.Companias.Compania compania, bool vendedor, bool servidor, CancellationToken cancellationToken = default)
    {
        // Staff are limited to the company and site codes of the given Compania.
        var query = context.PersonalCompaniaSede
            .Where(c => (c.IdCompania == compania.CodigoCompania && c.IdSedeCompania == compania.CodigoSede));

        // When both flags are true, a person must be both a seller and a server. When neither is
        // set, all staff of the site are listed.
        if (vendedor)
        {
            query = query.Where(p => p.EstadoVenta == 1);
        }
        if (servidor)
        {
            query = query.Where(p => p.EstadoServicio == 1);
        }

        // The navigation is included because the caption comes from the person's name. Sorting by
        // assigned number fixes the list order.
        return (await query
            .Include(i => i.IdPersonalNavigation)
            .OrderBy(s => s.NumeroAsignado)
            .ToListAsync(cancellationToken))
            .Select(s => new Personal()
            {
                Codigo = s.IdPersonal,
                Sugestion = s.IdPersonalNavigation.Nombre
            })
            .ToList()
            ;
    }
    #endregion

    public static async Task<List<Actividad>> ListadoActividades(MivonexContext context, CancellationToken cancellationToken = default)
    {
        // There is no filter or ordering, so every activity is loaded in the order the database
        // returns it.
        return (await context.ErnActividades
            .ToListAsync(cancellationToken))
            .Select(s => new Actividad()
            {
                Codigo = s.IdActividad,
                Sugestion = s.Descripcion
            })
            .ToList()
            ;
    }

}
