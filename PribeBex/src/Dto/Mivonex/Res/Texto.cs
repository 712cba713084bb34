/*
 * Gives typed access to the localized validation messages of the Texto resource; each property
 * looks up its own key through one shared ResourceManager and the optional Culture.
 */
using System.Globalization;
using System.Resources;

namespace PribeBex.Dto.Mivonex.Res;

/// <summary>
/// Textos de Texto.resx (recurso PribeBex.Dto.Mivonex.Res.Texto).
/// </summary>
public class Texto
{
    private static ResourceManager? _resourceManager;

    /// <summary>
    /// Created on first read through ??=, so no ResourceManager exists until a message is
    /// requested.
    /// </summary>
    public static ResourceManager ResourceManager => _resourceManager ??= new ResourceManager("PribeBex.Dto.Mivonex.Res.Texto", typeof(Texto).Assembly);

    /// <summary>
    /// Left null, GetString falls back to the current UI culture; setting it fixes the language for
    /// every message.
    /// </summary>
    public static CultureInfo? Culture { get; set; }

    /// <summary>
    /// Each key must exist in the resource: GetString returns null for an unknown key, and the !
    /// operator passes that null through.
    /// </summary>
    public static string ValidacionNotificacionPagoClienteReferenciaRequerida => ResourceManager.GetString("ValidacionNotificacionPagoClienteReferenciaRequerida", Culture)!;

    public static string ValidacionNotificacionPagoClienteRequerido => ResourceManager.GetString("ValidacionNotificacionPagoClienteRequerido", Culture)!;

    public static string ValidacionNotificacionPagoClienteTasaRequerida => ResourceManager.GetString("ValidacionNotificacionPagoClienteTasaRequerida", Culture)!;

    public static string ValidacionNotificacionPagoCuentaBancariaRequerida => ResourceManager.GetString("ValidacionNotificacionPagoCuentaBancariaRequerida", Culture)!;

    public static string ValidacionNotificacionPagoMontoRequerido => ResourceManager.GetString("ValidacionNotificacionPagoMontoRequerido", Culture)!;

    public static string ValidacionRegexNumeroTelefonoError => ResourceManager.GetString("ValidacionRegexNumeroTelefonoError", Culture)!;

    public static string ValidacionRegexWhatsAppError => ResourceManager.GetString("ValidacionRegexWhatsAppError", Culture)!;

    public static string ValidacionRequeridoMensajeEstandar => ResourceManager.GetString("ValidacionRequeridoMensajeEstandar", Culture)!;
}
