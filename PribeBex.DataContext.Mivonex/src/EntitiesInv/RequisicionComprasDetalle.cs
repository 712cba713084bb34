/*
 * Holds one requisition line: its concept, item and unit, supplier, quantity, estimated unit value
 * and external link, plus validity and void markers with who voided it and when.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class RequisicionComprasDetalle
    {
        public int Id { get; set; }
        public int IdRequisicionCompra { get; set; }
        public string Concepto { get; set; }
        public string IdItem { get; set; }
        public string IdUnidad { get; set; }
        public string IdProveedor { get; set; }
        public decimal Cantidad { get; set; }
        public decimal? ValorEstimadoUnitario { get; set; }
        public string EnlaceExterno { get; set; }
        public bool Valido { get; set; }
        public bool Anulado { get; set; }
        public string AnuladoPor { get; set; }
        public DateTime? AnuladoFecha { get; set; }
        public string Observaciones { get; set; }
        public byte[] Rwvs { get; set; }

        public virtual Proveedores IdProveedorNavigation { get; set; }
        public virtual RequisicionCompras IdRequisicionCompraNavigation { get; set; }
        /// <summary>
        /// ItemsUnidades is a single reference that sits beside IdItem and IdUnidad; nothing here
        /// keeps it matched to those two codes.
        /// </summary>
        public virtual ItemsUnidades ItemsUnidades { get; set; }
    }
}
