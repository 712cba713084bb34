/*
 * Keeps ordered label and value text pairs for one item, with audit fields; both Etiqueta and
 * Valor may be null.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DatosItemsB2b
{
    public string IdItem { get; set; } = null!;

    public int Orden { get; set; }

    public string? Etiqueta { get; set; }

    public string? Valor { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Items IdItemNavigation { get; set; } = null!;
}
