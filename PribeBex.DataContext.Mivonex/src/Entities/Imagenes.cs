/*
 * Stores an image and an optional thumbnail as byte arrays with format text. Each image is tagged
 * by module and by an origin, given either as text in IdOrigen or as a number in IdOrigenN.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class Imagenes
{
    public int IdImagen { get; set; }

    public string Modulo { get; set; } = null!;

    public int? Origen { get; set; }

    public string? IdOrigen { get; set; }

    public byte[]? Imagen { get; set; }

    /// <summary>
    /// Comprimida and TieneThn are nullable bytes, not bools, so each can be null as well as
    /// holding a stored value.
    /// </summary>
    public byte? Comprimida { get; set; }

    public string? Formato { get; set; }

    public byte? TieneThn { get; set; }

    public string? FormatoThn { get; set; }

    public byte[]? Thn { get; set; }

    public DateTime? Fecha { get; set; }

    public int? IdOrigenN { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public Guid GlobalId { get; set; }
}
