namespace PribeBex.Base.Fichas.ElementosBusqueda;

/// <summary>
/// Base de los elementos que devuelve una búsqueda.
/// </summary>
public class ElementoBase
{
}
