namespace PribeBex.Base.Tipos;

/// <summary>
/// Datos de una excepción que se pueden enviar al cliente.
/// </summary>
public class ExcepcionModel
{
    public ExcepcionModel()
    {
    }

    public ExcepcionModel(Exception e)
    {
        Tipo = e.GetType().Name;
        Mensaje = e.Message;
        MensajeInterno = e.InnerException?.Message;
    }

    public string? Tipo { get; set; }

    public string? Mensaje { get; set; }

    public string? MensajeInterno { get; set; }

    public override string ToString() => string.IsNullOrWhiteSpace(MensajeInterno) ? $"{Mensaje}" : $"{Mensaje} ({MensajeInterno})";
}
