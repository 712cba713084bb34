/*
 * Stores one value per IdTv and IdValor pair. It has a Tipo number and four nullable slots, one
 * each for a text, an int, a decimal and a bool value.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcValores
{
    public string IdTv { get; set; } = null!;
    public string IdValor { get; set; } = null!;
    public int? Tipo { get; set; }
    public string? ValorTexto { get; set; }
    public int? ValorLargo { get; set; }
    public decimal? ValorDecimal { get; set; }
    public bool? ValorLogico { get; set; }
}
