namespace PribeBex.Prime.Extensions;

/// <summary>
/// Validaciones que lanzan una excepción con el mensaje dado cuando falta un valor obligatorio.
/// </summary>
public static class ExtensionesValidacion
{
    public static T ThrowIfNull<T>(this T? valor, string? mensaje = null) where T : class
        => valor ?? throw new InvalidOperationException(mensaje ?? $"Falta un valor obligatorio de tipo {typeof(T).Name}.");

    public static string ThrowIfNullOrWhiteSpace(this string? valor, string? mensaje = null)
        => string.IsNullOrWhiteSpace(valor) ? throw new InvalidOperationException(mensaje ?? "Falta un texto obligatorio.") : valor;
}
