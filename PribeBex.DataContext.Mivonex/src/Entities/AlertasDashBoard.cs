/*
 * AlertasDashBoard defines one dashboard alert with its module, type, audience, texts and expiry,
 * and keeps per-user state in AlertasDashBoardUsuario rows.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class AlertasDashBoard
{
    public int IdAlerta { get; set; }
    public string? Modulo { get; set; }
    public int Tipo { get; set; }
    public int NivelDifusion { get; set; }
    public string? IdUsuario { get; set; }
    public string? IdGrupo { get; set; }
    public string? Titulo { get; set; }
    /// <summary>
    /// TituloXaml and DescripcionXaml are flags stored beside the texts; nothing here checks that a
    /// text matches its flag.
    /// </summary>
    public bool TituloXaml { get; set; }
    public string? Descripcion { get; set; }
    public bool DescripcionXaml { get; set; }
    public bool DescartableUsuario { get; set; }
    public DateTime FechaCreacion { get; set; }
    public DateTime? FechaExpiracion { get; set; }
    public string? CreadoPor { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<AlertasDashBoardUsuario> AlertasDashBoardUsuario { get; set; } = [];
}
