/*
 * Named class of accounting entries with a system flag; each class gathers the AsientosContables
 * that use it.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClasesAsientosContables
{
    public int IdClase { get; set; }

    public string Descripcion { get; set; }

    public bool Sistema { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Starts as an empty list.
    /// </summary>
    public virtual ICollection<AsientosContables> AsientosContables { get; set; } = new List<AsientosContables>();
}
