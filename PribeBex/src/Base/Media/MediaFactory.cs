using System.Net.Http.Headers;
using PribeBex.Base.Tipos.Media;

namespace PribeBex.Base.Media;

/// <summary>
/// Operaciones sobre imágenes que se hacen con servicios externos.
/// </summary>
public static class MediaFactory
{
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(60) };

    /// <summary>
    /// Api de quitar el fondo (eliminafondo.com, la que nombra el llamador). El servidor la toma del ajuste OpcionesSrv:UrlApiQuitarFondo.
    /// </summary>
    public static string UrlApiQuitarFondo { get; set; } = "https://www.eliminafondo.com/api";

    /// <summary>
    /// Envía la imagen (multipart: image, format, crop; clave en la cabecera X-Api-Key) y, si la api responde bien,
    /// deja en la misma imagen los binarios devueltos en el formato de salida. False si no hay imagen o la api falla;
    /// la imagen queda entonces como estaba.
    /// </summary>
    public static async Task<bool> QuitarFondoImagen(BinariosImagen imagen, string apiKey, string formatoSalida, bool recortar)
    {
        if (imagen?.Contenido is not { Length: > 0 } contenido)
        {
            return false;
        }

        try
        {
            using var formulario = new MultipartFormDataContent();
            var archivo = new ByteArrayContent(contenido);
            archivo.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            formulario.Add(archivo, "image", "imagen." + (imagen.Formato ?? "jpg"));
            formulario.Add(new StringContent(formatoSalida ?? "jpg"), "format");
            formulario.Add(new StringContent(recortar ? "true" : "false"), "crop");

            using var peticion = new HttpRequestMessage(HttpMethod.Post, UrlApiQuitarFondo) { Content = formulario };
            peticion.Headers.Add("X-Api-Key", apiKey);

            using var respuesta = await Http.SendAsync(peticion);
            if (!respuesta.IsSuccessStatusCode)
            {
                return false;
            }

            var resultado = await respuesta.Content.ReadAsByteArrayAsync();
            if (resultado.Length == 0)
            {
                return false;
            }

            imagen.Contenido = resultado;
            imagen.Formato = formatoSalida;
            return true;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            Log.LogHandler.LogError("Error al quitar el fondo de la imagen", ex);
            return false;
        }
    }
}
