/*
 * Has the same three string fields as SerialesGuardados but is declared as a separate type.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class SerialesGuardados2
{
    public string IdEstacion { get; set; }
    public string Serial { get; set; }
    public string IdDeposito { get; set; }
}
