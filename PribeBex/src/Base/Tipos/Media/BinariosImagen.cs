namespace PribeBex.Base.Tipos.Media;

/// <summary>
/// Contenido binario de una imagen y su formato (png, jpg...).
/// </summary>
public class BinariosImagen
{
    public byte[]? Contenido { get; set; }

    public string? Formato { get; set; }
}
