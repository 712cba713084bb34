// Stand-in for MimeMapping.MimeUtility of the NuGet package MimeMapping (not served here).
// Only the member TorraNex calls; the table is ASP.NET Core's FileExtensionContentTypeProvider.
using Microsoft.AspNetCore.StaticFiles;

namespace MimeMapping;

public static class MimeUtility
{
    /// <summary>Type returned when the extension is unknown.</summary>
    public const string UnknownMimeType = "application/octet-stream";

    private static readonly FileExtensionContentTypeProvider Proveedor = new();

    /// <summary>
    /// MIME type of a file name, path or bare extension ("photo.png", "png", ".png").
    /// </summary>
    public static string GetMimeMapping(string file)
    {
        ArgumentNullException.ThrowIfNull(file);
        var extension = file.Contains('.') ? Path.GetExtension(file) : "." + file;
        return Proveedor.Mappings.TryGetValue(extension, out var tipo) ? tipo : UnknownMimeType;
    }
}
