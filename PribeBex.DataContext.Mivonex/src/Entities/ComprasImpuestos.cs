/*
 * Holds one tax line of a purchase, keyed by IdCompra and IdImpuesto, with required navigations to
 * the Compras and Impuestos records. The exempt, base, rate, tax, withholding and Red amounts are
 * nullable decimals, so any of them can be absent. DesglosarAdicional and TipoAlicuota are
 * non-nullable and start at 0.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class ComprasImpuestos
    {
        public int IdCompra { get; set; }
        public string IdImpuesto { get; set; } = null!;
        public decimal? Exento { get; set; }
        public decimal? BaseImponible { get; set; }
        public decimal? Alicuota { get; set; }
        public decimal? Impuesto { get; set; }
        public decimal? BaseRetencion { get; set; }
        public decimal? AlicuotaRetencion { get; set; }
        public decimal? MontoRetencion { get; set; }
        public decimal? RedExento { get; set; }
        public decimal? RedBi { get; set; }
        public decimal? RedImpuesto { get; set; }
        public decimal DesglosarAdicional { get; set; }
        public string? DenominacionDesgloseAdicional { get; set; }
        public int? RenglonRetencionTxt { get; set; }
        /// <summary>
        /// EsRebaja is a plain bool, but the three Rebaja values beside it are nullable, and
        /// nothing here requires or clears them based on the flag.
        /// </summary>
        public bool EsRebaja { get; set; }
        public decimal? RebajaAlicuotaBase { get; set; }
        public int? RebajaBaseLegal { get; set; }
        public int? RebajaClaseBase { get; set; }
        public string? CodigoImpuesto { get; set; }
        public int TipoAlicuota { get; set; }
        public decimal? BaseImponibleUnidades { get; set; }

        public virtual Compras IdCompraNavigation { get; set; } = null!;
        public virtual Impuestos IdImpuestoNavigation { get; set; } = null!;
    }
}
