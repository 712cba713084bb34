/*
 * Maps a rebate id number to its description text.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class ImpuestosRebajasBaseLegal
{
    public int IdRebaja { get; set; }

    public string Descripcion { get; set; } = null!;
}
