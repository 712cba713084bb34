namespace PribeBex.Base.Utils;

public static class ExtensionesListas
{
    /// <summary>
    /// Como List.TrueForAll con un predicado asíncrono: evalúa los elementos en orden, uno tras otro, y se
    /// detiene en el primero que da false.
    /// </summary>
    public static async Task<bool> TrueForAllAsync<T>(this IEnumerable<T> elementos, Func<T, Task<bool>> predicado)
    {
        foreach (var elemento in elementos)
        {
            if (!await predicado(elemento)) return false;
        }
        return true;
    }
}
