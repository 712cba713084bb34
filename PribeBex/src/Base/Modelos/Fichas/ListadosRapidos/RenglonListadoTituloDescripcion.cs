namespace PribeBex.Base.Modelos.Fichas.ListadosRapidos;

/// <summary>
/// Renglón de un listado rápido: un título y una descripción.
/// </summary>
public class RenglonListadoTituloDescripcion
{
    public string? Codigo { get; set; }

    public string? Titulo { get; set; }

    public string? Descripcion { get; set; }

    public override string ToString() => Titulo ?? string.Empty;
}

/// <summary>
/// Renglón de listado rápido que lleva el elemento elegido en Codigo.
/// </summary>
public class RenglonListadoTituloDescripcion<T> : RenglonListadoTituloDescripcion
{
    public new T Codigo { get; set; }
}

public class RenglonListadoTituloDescripcionMonto : RenglonListadoTituloDescripcion
{
    public decimal? Monto { get; set; }
}
