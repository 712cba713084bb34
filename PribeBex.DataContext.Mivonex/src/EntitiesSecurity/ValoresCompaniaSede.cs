/*
 * Stores one setting per company, site and variable; these three [Key] columns name the row. It
 * holds text of up to 5000 characters, integer or binary values, and a required CompaniasSede
 * link.
 */
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public class ValoresCompaniaSede
{
    [Key]
    [StringLength(5)]
    public string IdCompania { get; set; } = null!;

    [Key]
    [StringLength(5)]
    public string IdSedeCompania { get; set; } = null!;

    [Key]
    [StringLength(50)]
    public string IdVariable { get; set; } = null!;

    public int Tipo { get; set; }

    [StringLength(5000)]
    public string? ValorTexto { get; set; }

    public int? ValorLargo { get; set; }

    public byte[]? ValorBinario { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;
}
