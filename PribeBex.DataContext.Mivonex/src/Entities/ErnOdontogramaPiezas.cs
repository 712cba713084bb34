/*
 * One chart entry holding IdOdontograma, IdPieza and IdSeccion numbers, a required state id, notes
 * and a piece title. Both of its references start null via null!.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ErnOdontogramaPiezas
{
    public int IdOdontograma { get; set; }
    public int IdPieza { get; set; }
    public int IdSeccion { get; set; }
    public string IdEstado { get; set; } = null!;
    public string? Anotaciones { get; set; }
    public string? TituloPieza { get; set; }
    public virtual ErnOdontogramaEstado IdEstadoNavigation { get; set; } = null!;
    public virtual ErnOdontograma IdOdontogramaNavigation { get; set; } = null!;
}
