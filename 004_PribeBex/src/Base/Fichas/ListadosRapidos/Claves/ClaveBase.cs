namespace PribeBex.Base.Fichas.ListadosRapidos.Claves;

/// <summary>
/// Clave de un elemento de listado (cliente, artículo...) con su título para mostrar.
/// </summary>
public class ClaveBase<T>
{
    public T Codigo { get; set; }

    public virtual string Titulo => Codigo?.ToString() ?? string.Empty;

    public override string ToString() => Titulo;
}

public class ClaveBaseString : ClaveBase<string>
{
}
