/*
 * Links a requirement, IdRequisitos, to a category given by IdTv and IdCategoria, carrying six
 * nullable bytes U1 to U6 and a required navigation to its EcRequisitos row.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcCategoriasRequisitos
{
    public string IdTv { get; set; } = null!;

    public int IdCategoria { get; set; }

    public string IdRequisitos { get; set; } = null!;

    public byte? U1 { get; set; }

    public byte? U2 { get; set; }

    public byte? U3 { get; set; }

    public byte? U4 { get; set; }

    public byte? U5 { get; set; }

    public byte? U6 { get; set; }

    public virtual EcRequisitos IdRequisitosNavigation { get; set; } = null!;
}
