/*
 * An order state with two integer pointers, PunteroEstado and PunteroRequerido, and a description.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcEstadosPedidos
{
    public int IdEstado { get; set; }

    public int PunteroEstado { get; set; }

    public int PunteroRequerido { get; set; }

    public string Descripcion { get; set; } = null!;
}
