/*
 * A packing state lookup with an integer key and description.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposEstadoEmpaque
{
    public int Id { get; set; }

    public string Descripcion { get; set; }
}
