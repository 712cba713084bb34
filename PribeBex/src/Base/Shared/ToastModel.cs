namespace PribeBex.Base.Shared;

public enum Severidad
{
    OK,
    Info,
    Advertencia,
    Error
}

/// <summary>
/// Mensaje breve para mostrar al usuario.
/// </summary>
public class ToastModel
{
    public string? Mensaje { get; set; }

    public Severidad Severidad { get; set; }

    public override string ToString() => $"{Severidad}: {Mensaje}";
}

/// <summary>
/// Objeto que entrega mensajes para mostrar como toasts.
/// </summary>
public interface IProporcionaToast
{
    List<ToastModel> GetToasts();
}
