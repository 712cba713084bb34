/*
 * A value and description under an IdDd group, sorted by the integer Orden.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcDd
{
    public string IdDd { get; set; } = null!;

    public string Valor { get; set; } = null!;

    public int Orden { get; set; }

    public string Descripcion { get; set; } = null!;
}
