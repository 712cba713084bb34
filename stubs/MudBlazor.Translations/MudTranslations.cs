// Stand-in for the NuGet package MudBlazor.Translations (not served here): only AddMudTranslations(),
// which hands MudBlazor translations of its built-in texts through MudBlazor's own MudLocalizer hook.
// Translations are embedded JSON files (Traducciones/<culture>.json); a key or culture that has none
// answers "not found", so MudBlazor falls back to its built-in English.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Localization;

namespace MudBlazor.Translations;

public static class MudTranslationsServiceCollectionExtensions
{
    /// <summary>Registers the translations of MudBlazor's texts, replacing any earlier MudLocalizer.</summary>
    public static IServiceCollection AddMudTranslations(this IServiceCollection services)
    {
        services.Replace(ServiceDescriptor.Transient<MudLocalizer, MudTraduccionesLocalizer>());
        return services;
    }
}

internal sealed class MudTraduccionesLocalizer : MudLocalizer
{
    private static readonly ConcurrentDictionary<string, Dictionary<string, string>?> Culturas = new();

    public override LocalizedString this[string key] => this[key, []];

    public override LocalizedString this[string key, params object[] arguments]
    {
        get
        {
            // es-VE, then es, then nothing (MudBlazor's English).
            for (var c = CultureInfo.CurrentUICulture; c.Name.Length > 0; c = c.Parent)
            {
                if (Cargar(c.Name) is { } textos && textos.TryGetValue(key, out var texto))
                    return new LocalizedString(key, arguments.Length > 0 ? string.Format(CultureInfo.CurrentCulture, texto, arguments) : texto, false);
            }
            return new LocalizedString(key, key, true);
        }
    }

    private static Dictionary<string, string>? Cargar(string cultura) => Culturas.GetOrAdd(cultura, nombre =>
    {
        using var s = typeof(MudTraduccionesLocalizer).Assembly.GetManifestResourceStream($"MudBlazor.Translations.{nombre}.json");
        if (s is null) return null;
        using var json = JsonDocument.Parse(s);
        return json.RootElement.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.GetString() ?? "");
    });
}
