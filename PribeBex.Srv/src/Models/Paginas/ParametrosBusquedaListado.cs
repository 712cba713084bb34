/*
 * Holds the search state of a list page: an id, a keyword, a starts-with filter and pagination.
 * Text filters are trimmed as they are set. PaginacionHabilitada counts the query and builds
 * Paginacion. AplicarQueryString then writes the state back into a URL. Pagination parameters
 * appear in that URL only after PaginacionHabilitada has built Paginacion, so it has to be called
 * first.
 */
using PribeBex.Base.Fichas.ElementosBusqueda;
using PribeBex.Base.Utils.Texto;
using Microsoft.AspNetCore.WebUtilities;
using System.Linq;

namespace PribeBex.Srv.Models.Paginas;

public class ParametrosBusquedaListado<TId>
{
    public TId Id { get; set; }
    private string? _palabraClave;
    public string? PalabraClave
    {
        get => _palabraClave;
        set => _palabraClave = Extensiones.Trim(value);
    }
    public bool TienePalabraClave => !string.IsNullOrWhiteSpace(PalabraClave);

    private string? _comienzaPor;
    public string? ComienzaPor
    {
        get => _comienzaPor;
        set => _comienzaPor = Extensiones.Trim(value);
    }
    public bool TieneComienzaPor => !string.IsNullOrWhiteSpace(ComienzaPor);
    public int? PaginacionOffset { get; set; }
    public int? PaginacionTotalPagina { get; set; } = 15;
    /// <summary>
    /// When true, which is the default, pagination is built even without an offset in the request,
    /// and the offset then starts at 0.
    /// </summary>
    protected bool generarPaginacionSiempre { get; set; } = true;
    /// <summary>
    /// Because &amp;&amp; binds before ||, the condition reads as (offset and page size given) or
    /// generarPaginacionSiempre. When it holds, the count query runs and Paginacion is replaced.
    /// Otherwise the method returns false and leaves Paginacion unchanged.
    /// </summary>
    public bool PaginacionHabilitada<T>(IQueryable<T> queryable)
    {
        if (PaginacionOffset.HasValue && PaginacionTotalPagina.HasValue || generarPaginacionSiempre)
        {
            if (generarPaginacionSiempre)
            {
                if (!PaginacionOffset.HasValue) PaginacionOffset = 0;
            }
            return GenerarPaginacionOk(queryable.Count());
        }
        return false;
    }
    public Paginacion? Paginacion { get; private set; }

    /// <summary>
    /// An unset page size falls back to 15 and an unset offset to 0. For example, a count of 40
    /// with neither set gives TotalElementos 40, LimitePagina 15 and Offset 0.
    /// </summary>
    private bool GenerarPaginacionOk(int? totalElementos)
    {
        if (totalElementos.HasValue)
        {
            Paginacion = new Paginacion
            {
                TotalElementos = totalElementos.Value,
                LimitePagina = PaginacionTotalPagina.GetValueOrDefault(15),
                Offset = PaginacionOffset.GetValueOrDefault(0)
            };
            return true;
        }
        Paginacion = null;
        return false;
    }

    /// <summary>
    /// Adds query parameters named after the properties. It adds the keyword if present and the
    /// starts-with value (the argument wins over the stored one) unless quitarComienzaPor is set.
    /// It also adds the offset and page size when Paginacion exists, and the id argument when it is
    /// non-null. For example, "/x" with keyword "abc", id "7" and no pagination gives
    /// "/x?PalabraClave=abc&amp;Id=7".
    /// </summary>
    public string AplicarQueryString(string ruta, TId id, string? comienzaPor = null, int? paginacionOffset = null, bool quitarComienzaPor = false)
    {
        if (TienePalabraClave)
        {
            ruta = QueryHelpers.AddQueryString(ruta, nameof(PalabraClave), PalabraClave);
        }
        if (!quitarComienzaPor && (TieneComienzaPor || !string.IsNullOrWhiteSpace(comienzaPor)))
        {
            ruta = QueryHelpers.AddQueryString(ruta, nameof(ComienzaPor), string.IsNullOrWhiteSpace(comienzaPor) ? ComienzaPor : comienzaPor);
        }
        if (Paginacion != null)
        {
            // A paginacionOffset argument overrides the stored offset, which lets callers build
            // links to other pages. PaginacionHabilitada sets the stored offset whenever it builds
            // Paginacion.
            ruta = QueryHelpers.AddQueryString(ruta, nameof(PaginacionOffset), paginacionOffset.HasValue ? paginacionOffset.Value.ToString() : PaginacionOffset.Value.ToString());
            if (PaginacionTotalPagina.HasValue)
            {
                ruta = QueryHelpers.AddQueryString(ruta, nameof(PaginacionTotalPagina), PaginacionTotalPagina.Value.ToString());
            }
        }
        if (id != null)
        {
            ruta = QueryHelpers.AddQueryString(ruta, nameof(Id), id.ToString());
        }
        return ruta;
    }
    public bool TieneId => Id != null;
}

/// <summary>
/// A non-generic form with a string Id, used by ListadoModel.
/// </summary>
public class ParametrosBusquedaListado : ParametrosBusquedaListado<string> { }
