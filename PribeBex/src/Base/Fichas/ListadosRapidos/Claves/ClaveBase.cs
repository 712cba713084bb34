namespace PribeBex.Base.Fichas.ListadosRapidos.Claves;

/// <summary>
/// Clave de un elemento de listado (cliente, artículo...) con su título para mostrar.
/// </summary>
public class ClaveBase<T>
{
    public T Codigo { get; set; }

    /// <summary>
    /// Texto que se sugiere al usuario para el elemento en una lista de resultados.
    /// </summary>
    public string? Sugestion { get; set; }

    public virtual string Titulo => Codigo?.ToString() ?? string.Empty;

    public override string ToString() => Titulo;
}

public class ClaveBaseString : ClaveBase<string>
{
}
