/*
 * Uses the same lazy ResourceManager pattern, reading PribeBex.Base.Res.Texto; the class shares
 * its name with another Texto, so the namespace decides which resource is read.
 */
using System.Globalization;
using System.Resources;

namespace PribeBex.Base.Res;

/// <summary>
/// Textos de Texto.resx (recurso PribeBex.Base.Res.Texto).
/// </summary>
public class Texto
{
    private static ResourceManager? _resourceManager;

    public static ResourceManager ResourceManager => _resourceManager ??= new ResourceManager("PribeBex.Base.Res.Texto", typeof(Texto).Assembly);

    /// <summary>
    /// Null falls back to the current UI culture.
    /// </summary>
    public static CultureInfo? Culture { get; set; }

    public static string NombreCodigo => ResourceManager.GetString("NombreCodigo", Culture)!;

    public static string TituloMercanciaExistencia => ResourceManager.GetString("TituloMercanciaExistencia", Culture)!;
}
