/*
 * Holds one Texto entry of a Listados list, with a Sistema flag, an Mru number and an optional
 * ValorEntero.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ListadosDetalle
{
    public int IdListado { get; set; }

    public string Texto { get; set; } = null!;

    public bool Sistema { get; set; }

    public int Mru { get; set; }

    public int? ValorEntero { get; set; }

    public virtual Listados IdListadoNavigation { get; set; } = null!;
}
