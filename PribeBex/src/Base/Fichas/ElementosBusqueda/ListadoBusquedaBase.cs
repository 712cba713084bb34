namespace PribeBex.Base.Fichas.ElementosBusqueda;

/// <summary>
/// Resultado de una búsqueda: los elementos encontrados.
/// </summary>
public abstract class ListadoBusquedaBase<T> where T : ElementoBase
{
    public List<T> Listado { get; protected set; } = [];

    public bool ListadoTieneElementos => Listado?.Count > 0;
}
