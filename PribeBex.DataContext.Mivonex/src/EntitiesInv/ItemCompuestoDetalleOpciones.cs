/*
 * An option of an item, identified by IdOpcion and IdItem, with its TextoBoton string and a
 * navigation to that item.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ItemCompuestoDetalleOpciones
{
    public string IdOpcion { get; set; }

    public string IdItem { get; set; }

    public string TextoBoton { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Items IdItemNavigation { get; set; }
}
