/*
 * One lifecycle entry of a serial for an item: creation time and author, active flag, optional
 * motive code and audit fields.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CiclosSeriales
{
    public int IdCiclo { get; set; }

    public string IdItem { get; set; }

    public string Serial { get; set; }

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// CodigoCicloAnterior is a string while IdCiclo is an int, so the previous cycle reference is
    /// not typed like this row's own key.
    /// </summary>
    public string CodigoCicloAnterior { get; set; }

    public string CreadoPor { get; set; }

    public byte Activo { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int? MotivoCiclo { get; set; }

    public string Inv { get; set; }
    /// <summary>
    /// Related Inventarios object for the Inv string.
    /// </summary>
    public virtual Inventarios InvNavigation { get; set; }
}
