/*
 * Exposes localized strings from the embedded resource PribeBex.Base.Modelos.Res.Texto as static
 * read-only properties. Each property asks one lazily created ResourceManager for its key, passing
 * Culture.
 */
using System.Globalization;
using System.Resources;

namespace PribeBex.Base.Modelos.Res;

/// <summary>
/// Textos de Texto.resx (recurso PribeBex.Base.Modelos.Res.Texto).
/// </summary>
public class Texto
{
    /// <summary>
    /// Created on the first read of ResourceManager and reused after that.
    /// </summary>
    private static ResourceManager? _resourceManager;

    /// <summary>
    /// The name must match the embedded resource's full name in this assembly, or lookups throw
    /// MissingManifestResourceException.
    /// </summary>
    public static ResourceManager ResourceManager => _resourceManager ??= new ResourceManager("PribeBex.Base.Modelos.Res.Texto", typeof(Texto).Assembly);

    /// <summary>
    /// When null, lookups use the current thread's UI culture; when set, it applies to every
    /// property here.
    /// </summary>
    public static CultureInfo? Culture { get; set; }

    /// <summary>
    /// Each key equals its property name; GetString returns null for an absent key, which the !
    /// only hides from nullable checks.
    /// </summary>
    public static string ReporteVacio => ResourceManager.GetString("ReporteVacio", Culture)!;

    public static string RestaurantCuentaClienteSinEspecificar => ResourceManager.GetString("RestaurantCuentaClienteSinEspecificar", Culture)!;

    public static string RestaurantRenglonCuentaAnulada => ResourceManager.GetString("RestaurantRenglonCuentaAnulada", Culture)!;

    public static string RestaurantRenglonCuentaGuardada => ResourceManager.GetString("RestaurantRenglonCuentaGuardada", Culture)!;

    public static string RestaurantRenglonCuentaPorGuardar => ResourceManager.GetString("RestaurantRenglonCuentaPorGuardar", Culture)!;

    public static string RestaurantRenglonEntradaModificador => ResourceManager.GetString("RestaurantRenglonEntradaModificador", Culture)!;

    public static string TransaccionEstadoAnulado => ResourceManager.GetString("TransaccionEstadoAnulado", Culture)!;

    public static string TransaccionEstadoBorrador => ResourceManager.GetString("TransaccionEstadoBorrador", Culture)!;

    public static string TransaccionEstadoPorValidar => ResourceManager.GetString("TransaccionEstadoPorValidar", Culture)!;

    public static string TransaccionEstadoValido => ResourceManager.GetString("TransaccionEstadoValido", Culture)!;
}
