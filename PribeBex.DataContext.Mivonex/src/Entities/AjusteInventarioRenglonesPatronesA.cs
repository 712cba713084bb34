/*
 * AjusteInventarioRenglonesPatronesA stores one pattern row for an adjustment line, reached
 * through IdNavigation and identified by Id. It holds a pattern id, a quantity type, a description
 * and 36 nullable int slots.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AjusteInventarioRenglonesPatronesA
{
    /// <summary>
    /// Initialised with null! only to silence nullable warnings; it is still null on a new instance
    /// until it is assigned or loaded.
    /// </summary>
    public virtual AjusteInventarioRenglones IdNavigation { get; set; } = null!;

    public int Id { get; set; }
    /// <summary>
    /// IdPatron and Descripcion are declared non-nullable but also start as null through null!, so
    /// callers must assign them before relying on them.
    /// </summary>
    public string IdPatron { get; set; } = null!;
    public int TipoCantidad { get; set; }
    public string Descripcion { get; set; } = null!;
    /// <summary>
    /// C01 through C36 are independent nullable ints; nothing here totals them or limits which ones
    /// are set.
    /// </summary>
    public int? C01 { get; set; }
    public int? C02 { get; set; }
    public int? C03 { get; set; }
    public int? C04 { get; set; }
    public int? C05 { get; set; }
    public int? C06 { get; set; }
    public int? C07 { get; set; }
    public int? C08 { get; set; }
    public int? C09 { get; set; }
    public int? C10 { get; set; }
    public int? C11 { get; set; }
    public int? C12 { get; set; }
    public int? C13 { get; set; }
    public int? C14 { get; set; }
    public int? C15 { get; set; }
    public int? C16 { get; set; }
    public int? C17 { get; set; }
    public int? C18 { get; set; }
    public int? C19 { get; set; }
    public int? C20 { get; set; }
    public int? C21 { get; set; }
    public int? C22 { get; set; }
    public int? C23 { get; set; }
    public int? C24 { get; set; }
    public int? C25 { get; set; }
    public int? C26 { get; set; }
    public int? C27 { get; set; }
    public int? C28 { get; set; }
    public int? C29 { get; set; }
    public int? C30 { get; set; }
    public int? C31 { get; set; }
    public int? C32 { get; set; }
    public int? C33 { get; set; }
    public int? C34 { get; set; }
    public int? C35 { get; set; }
    public int? C36 { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
}
