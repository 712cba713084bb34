/*
 * Builds type-ahead suggestion lists for items and clients from a free-text term. The term is cut
 * into at most five distinct space-separated words. Each word adds its own filter, so every word
 * must match somewhere; a single word may also match the code, while several words match only text
 * fields. Optional paging is applied before the rows are loaded, and the entities are then
 * projected into small suggestion objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PribeBex.Base.Fichas.ElementosBusqueda;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.Fichas;

public static class Busqueda
{
    public static async Task<List<Item>> BuscarItems(Paginacion paginacion, MivonexInvContext contextoDb, string terminoBusqueda, CancellationToken cancellationToken = default)
    {
        // Example: "tornillo acero tornillo" gives ["tornillo", "acero"], keeping the first-seen
        // order. A term with six distinct words keeps only the first five. A null term throws
        // here.
        List<string> filtrosEnUso = terminoBusqueda
            .Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Distinct()
            .Take(5)
            .ToList();

        IQueryable<Items> query = contextoDb.Items
            .AsNoTrackingWithIdentityResolution()
            .Where(i => i.Oculto == 0);

        if (filtrosEnUso != null && filtrosEnUso.Any())
        {
            if (filtrosEnUso.Count == 1)
            {
                filtrosEnUso.ForEach(p =>
                {
                    // With one word the item code is searched too, so typing part of a code finds
                    // the item.
                    query = query.Where(q =>
                       q.IdItem.Contains(p)
                       || q.Descripcion.Contains(p) || q.Descripcion2.Contains(p)
                       || q.IdMarcaNavigation.Descripcion.Contains(p));
                });
            }
            else
            {
                filtrosEnUso.ForEach(p =>
                {
                    // Each Where is ANDed onto the previous one, so a row must contain every word
                    // in its descriptions or brand. The code is not searched here.
                    query = query.Where(q =>
                       q.Descripcion.Contains(p) || q.Descripcion2.Contains(p)
                       || q.IdMarcaNavigation.Descripcion.Contains(p));
                });
            }
        }

        // Brand and department are loaded with the item. The department is needed below for
        // CodigoClase.
        query = query.AsNoTracking()
            .Include(m => m.IdMarcaNavigation)
            .Include(c => c.IdDepartamentoNavigation);

        if (paginacion != null)
        {
            // Paging is applied first, and the 20-row cap then limits the page that is returned.
            query = paginacion?.Aplicar(query);
        }

        // At most 20 items are fetched. The mapping into Item runs in memory after the query
        // completes.
        return (await query.AsNoTracking()
            .Take(20)
            .ToListAsync(cancellationToken))
            .Select(s => new Item()
            {
                Codigo = s.IdItem,
                Sugestion = s.IdItem + ": " + s.DescripcionCompleta,
                CodigoMarca = s.IdMarca,
                CodigoDepartamento = s.IdDepartamento,
                CodigoClase = s.IdDepartamentoNavigation.ClaseDepartamento
            })
            .ToList()
            ;
    }

    /// <summary>
    /// Same word filter as BuscarItems over the clients (code, name and tax id), but with no row
    /// cap, so an empty term with no paging loads every client.
    /// </summary>
    public static async Task<List<Cliente>> BuscarClientes(Paginacion paginacion, MivonexInvContext contextoDb, string terminoBusqueda, CancellationToken cancellationToken = default)
    {
        List<string> filtrosEnUso = ListadoPalabrasBusqueda(terminoBusqueda);

        IQueryable<Clientes> query = contextoDb.Clientes
            .AsNoTrackingWithIdentityResolution();

        if (filtrosEnUso != null && filtrosEnUso.Any())
        {
            if (filtrosEnUso.Count == 1)
            {
                filtrosEnUso.ForEach(p =>
                {
                    // Only a single word can match the client code; with several words, each must
                    // appear in the name or tax id.
                    query = query.Where(q =>
                       q.IdCliente.Contains(p)
                       || q.Descripcion.Contains(p) || q.Rif.Contains(p));
                });
            }
            else
            {
                filtrosEnUso.ForEach(p =>
                {
                    query = query.Where(q =>
                       q.Descripcion.Contains(p) || q.Rif.Contains(p));
                });
            }
        }

        if (paginacion != null)
        {
            query = paginacion?.Aplicar(query);
        }

        // Every matching row is loaded before being mapped in memory to a Cliente suggestion.
        return (await query.AsNoTracking()
            .ToListAsync(cancellationToken))
            .Select(s => new Cliente()
            {
                Codigo = s.IdCliente,
                Sugestion = s.IdCliente + ": " + s.Descripcion
            })
            .ToList()
            ;
    }

    /// <summary>
    /// Yields up to five distinct non-empty words in first-seen order, the same splitting
    /// BuscarItems does inline.
    /// </summary>
    private static List<string> ListadoPalabrasBusqueda(string terminoBusqueda)
        => terminoBusqueda.Split(' ', StringSplitOptions.RemoveEmptyEntries).Distinct().Take(5).ToList();
}
