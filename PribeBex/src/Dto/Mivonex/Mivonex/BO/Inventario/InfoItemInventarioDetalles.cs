/*
 * Extends the item header with its currency, composite detail lines, presentations and stock data,
 * whose Existencias helpers compute availability for sale.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Dto.Mivonex.Mivonex.BO.Encabezados;
using System.Collections.Generic;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario
{
    public class InfoItemInventarioDetalles : InfoItemEncabezado
    {
        public Moneda Moneda { get; set; }

        public List<RenglonDetalleCompuesto> DetallesCompuesto { get; set; }
        public List<RenglonPresentacion> Presentaciones { get; set; }
        public Existencias Existencia { get; set; }
    }
}
