using PribeBex.Base.Fichas.ElementosBusqueda;

namespace PribeBex.Dto.Mivonex.Models;

/// <summary>
/// Base de toda petición a la API: compañía (c) y sede (s) sobre las que se trabaja.
/// </summary>
public class RequestModelBase
{
    public string? c { get; set; }

    public string? s { get; set; }

    /// <summary>
    /// Grupo de compañías (filtro de informes).
    /// </summary>
    public string? g { get; set; }

    /// <summary>
    /// Incluir operaciones intercompañía (filtro de informes; 0 = no).
    /// </summary>
    public int i { get; set; }
}

/// <summary>
/// Petición con un contenido.
/// </summary>
public class RequestModelBase<T> : RequestModelBase
{
    public T Contenido { get; set; }
}

/// <summary>
/// Petición que puede actuar en nombre de otro usuario identificado por su PIN.
/// </summary>
public class RequestModelPinBase : RequestModelBase
{
    public string? p { get; set; }
}

/// <summary>
/// Petición de un listado paginado.
/// </summary>
public class RequestModelPaginacionBase : RequestModelBase
{
    public Paginacion? Paginacion { get; set; }
}
