/*
 * Plain record of three string values, each null until set, with no checks.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MpClavesOvaa
{
    public string Cedula { get; set; }

    public string Dealer { get; set; }

    public string Clave { get; set; }
}
