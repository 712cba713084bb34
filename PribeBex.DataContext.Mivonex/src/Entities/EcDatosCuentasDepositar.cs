/*
 * Holds an account id within an IdTv scope, with optional bank, type and holder text.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcDatosCuentasDepositar
{
    public string IdCuenta { get; set; } = null!;

    public string? IdBanco { get; set; }

    public string IdTv { get; set; } = null!;

    public string? Tipo { get; set; }

    public string? Titular { get; set; }
}
