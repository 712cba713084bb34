/*
 * Maps one setting keyed by IdVariable, holding a Tipo and a text or integer value, with a
 * rowversion token.
 */
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public class Valores
{
    [Key]
    [StringLength(30)]
    public string IdVariable { get; set; } = null!;

    public int? Tipo { get; set; }

    [StringLength(300)]
    public string? ValorTexto { get; set; }

    public int? ValorLargo { get; set; }

    [Timestamp]
    public byte[]? Rwvs { get; set; }
}
