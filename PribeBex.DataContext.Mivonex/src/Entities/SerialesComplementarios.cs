/*
 * Maps a Serial string to a Complemento string.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class SerialesComplementarios
{
    public string Serial { get; set; }
    public string Complemento { get; set; }
}
