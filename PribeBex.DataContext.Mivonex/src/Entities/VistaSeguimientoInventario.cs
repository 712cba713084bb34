/*
 * Carries one inventory movement row: the IdMm and IdMc ids, item, unit and layer codes in M and C
 * pairs, costs in local and other currency with exchange factors, source document ids, quantities
 * with flow and balance, and a set of nullable kind flags. It has no methods; whatever pairs the
 * columns or computes Saldo lies outside this class.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaSeguimientoInventario
    {
        /// <summary>
        /// IdMm is a plain int but IdMc is nullable, so a row may carry no IdMc at all.
        /// </summary>
        public int IdMm { get; set; }
        public int? IdMc { get; set; }
        /// <summary>
        /// Item, unit, layer and cost columns come in pairs ending in M and C; the class does not
        /// force a pair to hold the same value.
        /// </summary>
        public string IdItemM { get; set; } = null!;
        public string IdItemC { get; set; } = null!;
        public string? IdUnidadM { get; set; }
        public string? IdUnidadC { get; set; }
        public string ItemCapaCodigoM { get; set; } = null!;
        public decimal? CostoUnitarioM { get; set; }
        public decimal? CostoUnitarioC { get; set; }
        public decimal? ExtCostoUnitarioM { get; set; }
        public decimal? ExtCostoUnitarioC { get; set; }
        public string? ExtMoneda { get; set; }
        public string? ExtMonedaCosto { get; set; }
        public string? MonedaTransaccion { get; set; }
        public decimal? ExtFactorCambio { get; set; }
        public decimal? ExtFactorCambioCosto { get; set; }
        public string ItemCapaCodigoC { get; set; } = null!;
        public string Inv { get; set; } = null!;
        public string? IdDeposito { get; set; }
        public string? IdDepositoAnterior { get; set; }
        public DateTime Fecha { get; set; }
        public int? Tipo { get; set; }
        /// <summary>
        /// IdIngreso, IdEgreso, IdVenta, IdAjuste and IdTraslado are each nullable; nothing here
        /// enforces that exactly one is set.
        /// </summary>
        public int? IdIngreso { get; set; }
        public int? MotivoAjuste { get; set; }
        public string? DescripcionMa { get; set; }
        public int? IdEgreso { get; set; }
        public int? IdVenta { get; set; }
        public int? IdAjuste { get; set; }
        public int? IdTraslado { get; set; }
        public string? DescripcionTmi { get; set; }
        public string? AbreviaturaTmi { get; set; }
        public bool? Componente { get; set; }
        public string CodigoItem { get; set; } = null!;
        public string? CodigoUnidad { get; set; }
        public string CodigoCapa { get; set; } = null!;
        public decimal? CantidadMovimiento { get; set; }
        public decimal? Flujo { get; set; }
        /// <summary>
        /// CantidadMovimiento, Flujo and Saldo are separate nullable decimals; no sum is done here.
        /// </summary>
        public decimal? Saldo { get; set; }
        public string? Descripcion { get; set; }
        public decimal? CostoUnitario { get; set; }
        public decimal? ExtCostoUnitario { get; set; }
        /// <summary>
        /// In VistaItemsUnidadesCapasUbicarPrecio UtilizaBalanzaVenta is a byte, but here it is a
        /// nullable int, so values from the two classes need converting before comparison.
        /// </summary>
        public int? UtilizaBalanzaVenta { get; set; }
        /// <summary>
        /// The Es flags are bool?, so each may be null as well as true or false.
        /// </summary>
        public bool? EsMerma { get; set; }
        public bool? EsProduccion { get; set; }
        public bool? EsTraslado { get; set; }
        public bool? EsAjuste { get; set; }
        public bool? EsAnulacionVenta { get; set; }
        public bool? EsCompra { get; set; }
    }
}
