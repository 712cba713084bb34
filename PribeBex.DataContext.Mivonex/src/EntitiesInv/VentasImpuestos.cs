/*
 * Holds one tax line of a sale: exempt amount, taxable base, rate and tax, and withholding base,
 * rate and amount. It also holds the Red figures, Rebaja fields, rate type and exchange factor,
 * with references to the tax and the sale.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class VentasImpuestos
    {
        public int IdVenta { get; set; }
        public string IdImpuesto { get; set; }
        public decimal? Exento { get; set; }
        public decimal? BaseImponible { get; set; }
        public decimal? Alicuota { get; set; }
        /// <summary>
        /// Impuesto is stored, not computed; nothing here recomputes it from BaseImponible and
        /// Alicuota.
        /// </summary>
        public decimal? Impuesto { get; set; }
        public decimal? BaseRetencion { get; set; }
        public decimal? AlicuotaRetencion { get; set; }
        public decimal? MontoRetencion { get; set; }
        public decimal? RedExento { get; set; }
        public decimal? RedBi { get; set; }
        public decimal? RedImpuesto { get; set; }
        public decimal DesglosarAdicional { get; set; }
        public string DenominacionDesgloseAdicional { get; set; }
        public bool EsRebaja { get; set; }
        public decimal? RebajaAlicuotaBase { get; set; }
        public int? RebajaBaseLegal { get; set; }
        public int? RebajaClaseBase { get; set; }
        public string CodigoImpuesto { get; set; }
        public int TipoAlicuota { get; set; }
        public decimal? BaseImponibleUnidades { get; set; }
        /// <summary>
        /// FactorDeCambio is non-nullable, so an unset instance holds 0.
        /// </summary>
        public decimal FactorDeCambio { get; set; }

        public virtual Impuestos IdImpuestoNavigation { get; set; }
        public virtual Ventas IdVentaNavigation { get; set; }
    }
}
