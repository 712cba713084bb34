/*
 * Describes one field of a MascarasServicios entry: caption, TipoCampo, length, required and
 * always-shown flags, a DdEnlazado string, and four integer layout values.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MascarasServiciosCampos
{
    public string IdMascara { get; set; } = null!;

    public int IdCampo { get; set; }

    public string? Caption { get; set; }

    public int TipoCampo { get; set; }

    public int LongitudCampo { get; set; }

    /// <summary>
    /// CampoRequerido and MostrarSiempre are non-nullable bytes, so they read 0 when unset, unlike
    /// a bool.
    /// </summary>
    public byte CampoRequerido { get; set; }

    public byte MostrarSiempre { get; set; }

    public string DdEnlazado { get; set; } = null!;

    public int CX { get; set; }

    public int CY { get; set; }

    public int? CW { get; set; }

    public int? CH { get; set; }

    public virtual MascarasServicios IdMascaraNavigation { get; set; } = null!;
}
