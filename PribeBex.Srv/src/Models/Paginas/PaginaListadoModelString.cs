/*
 * Page model for listings. Its paging and filter values bind from the query string on GET too, and
 * are then packed into a search parameter object.
 */
using Microsoft.AspNetCore.Mvc;

namespace PribeBex.Srv.Models.Paginas;

public class PaginaListadoModelString : PaginaModel
{
    [BindProperty(SupportsGet = true)] public int? PaginacionOffSet { get; set; }
    [BindProperty(SupportsGet = true)] public int? PaginacionTotalPagina { get; set; }
    [BindProperty(SupportsGet = true)] public string? Id { get; set; }
    [BindProperty(SupportsGet = true)] public string? ComienzaPor { get; set; }

    protected ParametrosBusquedaListado GetParametrosBusquedaListado()
    {
        // Copies the values as they are, nulls included.
        return new ParametrosBusquedaListado
            { Id = Id, ComienzaPor = ComienzaPor, PaginacionOffset = PaginacionOffSet, PaginacionTotalPagina = PaginacionTotalPagina };
    }
}
