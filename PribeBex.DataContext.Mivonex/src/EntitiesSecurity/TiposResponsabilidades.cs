/*
 * Maps a responsibility type per country: a code of up to 4 characters, a code of up to 6, and a
 * description.
 */
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public class TiposResponsabilidades
{
    [StringLength(4)]
    public string? IdPais { get; set; }

    [StringLength(6)]
    public string? IdResponsabilidad { get; set; }

    [StringLength(100)]
    public string? Descripcion { get; set; }
}
