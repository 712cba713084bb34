using System.Collections.ObjectModel;

namespace PribeBex.Base.Tipos;

/// <summary>
/// Un estado de un historial y la fecha en que se alcanzó.
/// </summary>
public class Status<T> where T : struct, Enum
{
    public T StatusActual { get; set; }

    public DateTime Fecha { get; set; } = DateTime.Now;

    public override string ToString() => $"{StatusActual} {Fecha:g}";
}

/// <summary>
/// Objeto con historial de estados; el último es el estado actual.
/// </summary>
public interface IHistorialStatus<T> where T : struct, Enum
{
    ObservableCollection<Status<T>> Historial { get; set; }
}

public static class ExtensionesHistorialStatus
{
    /// <summary>
    /// Agrega un estado al final del historial, creándolo si hace falta.
    /// </summary>
    public static void AgregarStatus<T>(this IHistorialStatus<T> objeto, T status) where T : struct, Enum
    {
        objeto.Historial ??= [];
        objeto.Historial.Add(new Status<T> { StatusActual = status });
    }
}
