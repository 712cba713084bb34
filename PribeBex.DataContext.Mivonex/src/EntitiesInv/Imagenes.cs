#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

/// <summary>
/// An image row. Origen and IdOrigen or IdOrigenN identify what it belongs to, with either a string
/// or an int form of the id.
/// </summary>
public class Imagenes
{
    public int IdImagen { get; set; }

    public string Modulo { get; set; }

    public int? Origen { get; set; }

    public string IdOrigen { get; set; }

    public byte[] Imagen { get; set; }

    /// <summary>
    /// Comprimida and TieneThn are nullable bytes that sit beside Imagen and Thn.
    /// </summary>
    public byte? Comprimida { get; set; }

    public string Formato { get; set; }

    public byte? TieneThn { get; set; }

    public string FormatoThn { get; set; }

    public byte[] Thn { get; set; }

    public DateTime? Fecha { get; set; }

    public int? IdOrigenN { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// GlobalId is a non-nullable Guid; an unset value (Guid.Empty) is filled by the database's default.
    /// </summary>
    public Guid GlobalId { get; set; }
}
