/*
 * Holds one purchase record with its document and control numbers, amounts and tax figures, import
 * and foreign-cost data, and withholding details. It also records the company, site and inventory
 * it belongs to, and the staff member, supplier and currencies involved. Navigation members point
 * to those referenced records, the economic-event types and a withholding table row. Five
 * collections hold dependent tax lines, cash and account movements, payroll links and
 * service-order inputs.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class Compras
    {
        /// <summary>
        /// The five collections start as empty Lists, so a new purchase can take tax lines or
        /// movements before it is saved.
        /// </summary>
        public Compras()
        {
            ComprasImpuestos = new List<ComprasImpuestos>();
            MovimientoCaja = new List<MovimientoCaja>();
            MovimientoCuenta = new List<MovimientoCuenta>();
            NbeNominasPersonalCompras = new List<NbeNominasPersonalCompras>();
            OrdenServiciosDetalleInsumos = new List<OrdenServiciosDetalleInsumos>();
        }

        public int IdCompra { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public string? RealizadoPor { get; set; }
        public string? Descripcion { get; set; }
        public string? Documento { get; set; }
        /// <summary>
        /// SubTotal, Impuesto and Total are nullable, and nothing here ties Total to the other two.
        /// C# lifted arithmetic makes any sum with a null operand null: SubTotal 100 plus a null
        /// Impuesto yields null, not 100, unless callers coalesce first.
        /// </summary>
        public decimal? SubTotal { get; set; }
        public decimal? Impuesto { get; set; }
        public decimal? Total { get; set; }
        public byte? CreditoFiscal { get; set; }
        public DateTime? Vencimiento { get; set; }
        public decimal? AlicuotaImpuesto { get; set; }
        public string IdCompania { get; set; } = null!;
        public int? IdEntrada { get; set; }
        public int? IdSalida { get; set; }
        public string? NumeroControl { get; set; }
        public DateTime? FechaFactura { get; set; }
        public byte? TipoFiscalCompra { get; set; }
        public int? TipoDocumento { get; set; }
        public string? DocumentoAfectado { get; set; }
        public byte? Fiscal { get; set; }
        public string? NumeroPedido { get; set; }
        public string? CtIdPlan { get; set; }
        public string? TcIdCuenta { get; set; }
        public decimal? DescuentoAlTotal { get; set; }
        public string? ComprobanteRetencion { get; set; }
        public byte? CorteComprobanteRetencion { get; set; }
        public byte OrigenCompra { get; set; }
        public string? ImpNumeroPlanilla { get; set; }
        public DateTime? ImpFechaPlanilla { get; set; }
        public string? ImpCodigoAgenteAduanal { get; set; }
        /// <summary>
        /// Most Imp and Ext amounts from here down are non-nullable decimals starting at 0, but the
        /// four ExtCostoUnitario values are nullable, so totals over them need null handling.
        /// </summary>
        public decimal ImpComisionAgenteAduanal { get; set; }
        public decimal ImpPctComisionAgenteAduanal { get; set; }
        public decimal ImpGastoAdmAgente { get; set; }
        public decimal ImpGastoTranspTerrestreAgente { get; set; }
        public decimal ImpOtrosGastosImponiblesAgente { get; set; }
        public decimal ImpOtrosGastosExentos { get; set; }
        public byte ExtCostoModalidad { get; set; }
        public decimal? ExtCostoUnitarioFob { get; set; }
        public decimal? ExtCostoUnitarioFlete { get; set; }
        public decimal? ExtCostoUnitarioSeguro { get; set; }
        public decimal? ExtCostoUnitarioOtros { get; set; }
        public decimal ExtFactorCambioDef { get; set; }
        public decimal ImpValorAduana { get; set; }
        public decimal ImpPctArancel { get; set; }
        public decimal ImpMontoArancel { get; set; }
        public decimal ImpPctNac { get; set; }
        public decimal ImpMontoNac { get; set; }
        public decimal ImpPctNac2 { get; set; }
        public decimal ImpMontoNac2 { get; set; }
        public decimal ImpPctGastoAdmAgente { get; set; }
        public decimal ExtPorcentajeSeguro { get; set; }
        public int ImpClaseIliquidacion { get; set; }
        public byte ImpLiquidacionExento { get; set; }
        public byte ImpAacrActivo { get; set; }
        public decimal ImpAacrCalculados { get; set; }
        public decimal ImpAacrAlmacen { get; set; }
        public decimal ImpAacrTimbreFiscal { get; set; }
        public decimal ImpAacrOtros { get; set; }
        public byte ComprobanteRetencionEmitido { get; set; }
        public string? TipoHechoEconomicoCompra { get; set; }
        public string? SubTipoHechoEconomicoCompra { get; set; }
        public DateTime? FechaComprobanteRetencion { get; set; }
        public string IdSedeCompania { get; set; } = null!;
        public string Inv { get; set; } = null!;
        public int? IdLoteTransporte { get; set; }
        public int NaturalezaTransaccionFiscal { get; set; }
        public string? NaturalezaTransaccionFiscalS { get; set; }
        public byte CreditoFiscalDeducible { get; set; }
        /// <summary>
        /// RetIslrIdRetencion is required in type and RetIslrMonto starts at 0, while the other
        /// RetIslr values are nullable.
        /// </summary>
        public string RetIslrIdRetencion { get; set; } = null!;
        public int? RetIslrPersoneriaBeneficiario { get; set; }
        public int? RetIslrDomicilioBeneficiario { get; set; }
        public decimal? RetIslrBase { get; set; }
        public decimal? RetIslrAlicuota { get; set; }
        public decimal RetIslrMonto { get; set; }
        public decimal? RetIslrSustraendo { get; set; }
        public int? RetIslrCorrelativoNumero { get; set; }
        public string? RetIslrCorrelativoString { get; set; }
        public int? ClasificacionFiscal { get; set; }
        public bool DeclaracionRetencionIvahabilitada { get; set; }
        /// <summary>
        /// FechaDeclaracionRetencion and FechaCreacionRegistro are non-nullable DateTime values, so
        /// an instance where they are never set holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime FechaDeclaracionRetencion { get; set; }
        public DateTime FechaCreacionRegistro { get; set; }
        /// <summary>
        /// The required IdPersonal pairs with the non-nullable IdPersonalNavigation, and the
        /// optional IdProveedor pairs with the nullable IdProveedorNavigation.
        /// </summary>
        public string IdPersonal { get; set; } = null!;
        public string? IdProveedor { get; set; }
        /// <summary>
        /// MonedaExtranjera and its exchange rate are optional, while MonedaTransaccion below is
        /// required. Both currencies lead to Monedas navigations, one nullable and one not.
        /// </summary>
        public string? MonedaExtranjera { get; set; }
        public decimal? MonedaExtranjeraTasaDeCambio { get; set; }
        public decimal Flete { get; set; }
        public decimal ImpOtrosGastos { get; set; }
        public string MonedaTransaccion { get; set; } = null!;

        public virtual Personal IdPersonalNavigation { get; set; } = null!;
        public virtual Proveedores? IdProveedorNavigation { get; set; }
        public virtual Inventarios InvNavigation { get; set; } = null!;
        public virtual Monedas? MonedaExtranjeraNavigation { get; set; }
        public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;
        public virtual SubTipoHechoEconomico? SubTipoHechoEconomico { get; set; }
        public virtual TablaRetencionesDetalle? TablaRetencionesDetalle { get; set; }
        public virtual TipoHechoEconomico? TipoHechoEconomicoCompraNavigation { get; set; }
        public virtual ICollection<ComprasImpuestos> ComprasImpuestos { get; set; }
        public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; }
        public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; }
        public virtual ICollection<NbeNominasPersonalCompras> NbeNominasPersonalCompras { get; set; }
        public virtual ICollection<OrdenServiciosDetalleInsumos> OrdenServiciosDetalleInsumos { get; set; }
    }
}
