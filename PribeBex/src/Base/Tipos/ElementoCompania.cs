namespace PribeBex.Base.Tipos;

/// <summary>
/// Un elemento (cuenta, punto de venta...) junto a la compañía a la que pertenece.
/// </summary>
public class ElementoCompania<T>
{
    public string? CodigoCompania { get; set; }

    public T Elemento { get; set; }

    public override string ToString() => $"{Elemento} ({CodigoCompania})";
}
