/*
 * Device-neutral punch record: serial id, employee id and adjusted timestamp.
 */
namespace PribeBex.Marcaje;

public class EventoMarcaje
{
    public long Id { get; set; }

    public string? EmpleadoId { get; set; }

    public DateTime Fecha { get; set; }
}
