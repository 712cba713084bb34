/*
 * Records a serial against a station and a deposit, all as strings.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class SerialesGuardados
{
    public string IdEstacion { get; set; }
    public string Serial { get; set; }
    public string IdDeposito { get; set; }
}
