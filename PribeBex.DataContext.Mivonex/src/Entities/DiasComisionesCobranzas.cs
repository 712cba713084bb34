/*
 * Holds a single int day value and nothing else.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DiasComisionesCobranzas
{
    public int Dia { get; set; }
}
