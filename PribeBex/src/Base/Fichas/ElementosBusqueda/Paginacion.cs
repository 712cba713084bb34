namespace PribeBex.Base.Fichas.ElementosBusqueda;

/// <summary>
/// Datos de paginación de un listado: desde qué elemento (Offset) y cuántos por página (LimitePagina).
/// </summary>
public class Paginacion
{
    public int TotalElementos { get; set; }

    /// <summary>
    /// Número con el que se cuenta el primer elemento al mostrarlo (0 ó 1).
    /// </summary>
    public int ElementoBase { get; set; }

    public int LimitePagina { get; set; }

    public int Offset { get; set; }

    /// <summary>
    /// Salta Offset elementos y toma LimitePagina; sin límite (0 o menos) no recorta.
    /// </summary>
    public IQueryable<T> Aplicar<T>(IQueryable<T> query)
    {
        if (Offset > 0) query = query.Skip(Offset);
        if (LimitePagina > 0) query = query.Take(LimitePagina);
        return query;
    }
}
