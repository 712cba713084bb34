/*
 * One numbered field of a requirement set, with a label and optional type, length, required flag,
 * two Dd strings and a doc number. It is tied to one EcRequisitos through a reference that starts
 * null via null!.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcRequisitosCampos
{
    public string IdRequisitos { get; set; } = null!;
    public int NumeroCampo { get; set; }
    public string Etiqueta { get; set; } = null!;
    public int? Tipo { get; set; }
    public int? Longitud { get; set; }
    public bool? Requerido { get; set; }
    public string? UsarDd { get; set; }
    public string? PredeterminadoDd { get; set; }
    public int? DocExplicacion { get; set; }
    public virtual EcRequisitos IdRequisitosNavigation { get; set; } = null!;
}
