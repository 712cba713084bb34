/*
 * An option of an item, identified by IdOpcion and IdItem. It carries button text and audit fields
 * and links back to Items through IdItemNavigation.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemCompuestoDetalleOpciones
{
    public string IdOpcion { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string TextoBoton { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Items IdItemNavigation { get; set; } = null!;
}
