/*
 * Names a requisition segment by Id and text, and lists the purchase requisitions tied to it,
 * starting from an empty list.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class RequisicionComprasSegmentos
    {
        public RequisicionComprasSegmentos()
        {
            RequisicionCompras = new List<RequisicionCompras>();
        }

        public int Id { get; set; }
        public string Descripcion { get; set; }

        public virtual ICollection<RequisicionCompras> RequisicionCompras { get; set; }
    }
}
