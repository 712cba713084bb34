using SkiaSharp;

namespace PribeBex.Base.Utils.Imagenes;

public static class Conversiones
{
    /// <summary>
    /// Guarda la imagen de <paramref name="rutaOrigen"/> como JPEG en <paramref name="rutaDestino"/> con la calidad
    /// dada (0-100). Si no se puede leer la imagen no escribe nada.
    /// </summary>
    public static void ConvertirAJpg(string rutaOrigen, string rutaDestino, int calidad)
    {
        using var imagen = SKBitmap.Decode(rutaOrigen);
        if (imagen is null) return;
        using var datos = imagen.Encode(SKEncodedImageFormat.Jpeg, calidad);
        using var salida = File.Create(rutaDestino);
        datos.SaveTo(salida);
    }
}
