/*
 * One finger's record in a BioHuellas set: Dedo picks the finger, Huella is required bytes, and
 * the optional Plantilla comes with its own nullable TamanoPlantilla.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class BioHuellasDetalle
{
    public string IdBioHuella { get; set; } = null!;

    public int Dedo { get; set; }

    public byte[] Huella { get; set; } = null!;

    public int? W { get; set; }

    public int? H { get; set; }

    public byte[]? Plantilla { get; set; }

    public byte? TieneImagen { get; set; }

    public int? TamanoPlantilla { get; set; }

    public virtual BioHuellas IdBioHuellaNavigation { get; set; } = null!;
}
