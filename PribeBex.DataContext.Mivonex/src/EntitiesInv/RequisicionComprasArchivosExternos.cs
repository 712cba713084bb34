/*
 * Links a purchase requisition to an external file by their two int ids, with a type and a display
 * order, and references both objects.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class RequisicionComprasArchivosExternos
    {
        public int IdRequisicionCompra { get; set; }
        public int IdArchivoExterno { get; set; }
        public int Tipo { get; set; }
        public int Orden { get; set; }

        public virtual ArchivosExternos IdArchivoExternoNavigation { get; set; }
        public virtual RequisicionCompras IdRequisicionCompraNavigation { get; set; }
    }
}
