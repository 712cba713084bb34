/*
 * A movement-origin code with a description, an abbreviation and a non-nullable byte Sistema flag.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrigenMovimientoCuenta
{
    public string IdOrigenMovimientoCuenta { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public byte Sistema { get; set; }

    public string Abrev { get; set; } = null!;
}
