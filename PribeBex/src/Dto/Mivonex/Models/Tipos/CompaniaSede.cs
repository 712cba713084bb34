/*
 * Holds two string values, exposed as properties c and s.
 */
namespace PribeBex.Dto.Mivonex.Models.Tipos;

public class CompaniaSede
{
    public string c { get; set; }
    public string s { get; set; }
}
