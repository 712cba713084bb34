/*
 * Holds one label and value pair for an item, with an order number and the last modifier and time,
 * and links back to Items.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DatosItemsB2b
{
    public string IdItem { get; set; } = null!;

    public int Orden { get; set; }

    public string Etiqueta { get; set; } = null!;

    public string Valor { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Items IdItemNavigation { get; set; } = null!;
}
