namespace PribeBex.Srv.Models.Alert;

public enum TipoMensajeAlert
{
    Info,
    Advertencia,
    Error
}

/// <summary>
/// Un mensaje que la página muestra como alerta.
/// </summary>
public class MensajeAlert
{
    public TipoMensajeAlert Tipo { get; set; }
    public string? Titulo { get; set; }
    public string Mensaje { get; set; } = string.Empty;
}

/// <summary>
/// Mensajes pendientes de mostrar en una página. Los mensajes en blanco no se agregan.
/// </summary>
public class MensajesAlert : List<MensajeAlert>
{
    public bool HayErrores => this.Any(m => m.Tipo == TipoMensajeAlert.Error);

    public void AgregarMensajeInfo(string? mensaje, string? titulo = null, params object?[] args)
        => Agregar(TipoMensajeAlert.Info, mensaje, titulo, args);

    public void AgregarMensajeAdvertencia(string? mensaje, string? titulo = null, params object?[] args)
        => Agregar(TipoMensajeAlert.Advertencia, mensaje, titulo, args);

    public void AgregarMensajeError(string? mensaje, string? titulo = null, params object?[] args)
        => Agregar(TipoMensajeAlert.Error, mensaje, titulo, args);

    /// <summary>
    /// Los args llenan la plantilla del título; sin título, llenan la del mensaje.
    /// </summary>
    private void Agregar(TipoMensajeAlert tipo, string? mensaje, string? titulo, object?[] args)
    {
        if (string.IsNullOrWhiteSpace(mensaje)) return;
        bool hayArgs = args is { Length: > 0 };
        if (titulo is not null)
        {
            if (hayArgs) titulo = string.Format(titulo, args);
        }
        else if (hayArgs)
        {
            mensaje = string.Format(mensaje, args);
        }
        Add(new MensajeAlert { Tipo = tipo, Titulo = titulo, Mensaje = mensaje });
    }
}
