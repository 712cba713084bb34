/*
 * Department class with a description; it gathers the Departamentos assigned to it, starting as an
 * empty list.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClasesDepartamentos
{
    public string IdClaseDepartamento { get; set; }

    public string Descripcion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<Departamentos> Departamentos { get; set; } = new List<Departamentos>();
}
