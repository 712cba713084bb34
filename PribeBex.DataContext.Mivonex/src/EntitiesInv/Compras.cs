/*
 * Represents one purchase document as stored values. These cover amounts and tax totals, fiscal
 * document numbers, import and foreign-cost figures, income-tax withholding data, currency and
 * warehouse verification, with links to Personal, Proveedores, Inventarios, two Monedas and
 * dependent rows. Per-tax detail sits in ComprasImpuestos rows, which point back through
 * IdCompraNavigation and are gathered in the ComprasImpuestos collection here. No property is
 * computed from others; totals, rates and flags hold exactly what the loading or saving code
 * assigns.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class Compras
{
    public int IdCompra { get; set; }

    public DateTime? FechaCreacion { get; set; }

    public string? RealizadoPor { get; set; }

    public string Descripcion { get; set; } = null!;

    public string Documento { get; set; } = null!;

    /// <summary>
    /// SubTotal, Impuesto and Total are each nullable and not tied together. An instance may hold
    /// SubTotal 100, Impuesto 16 and Total null, and nothing here fills in 116.
    /// </summary>
    public decimal? SubTotal { get; set; }

    public decimal? Impuesto { get; set; }

    public decimal? Total { get; set; }

    public byte? CreditoFiscal { get; set; }

    public DateTime? Vencimiento { get; set; }

    /// <summary>
    /// Nullable rate, so it reads null rather than 0 until set, unlike the non-nullable decimals
    /// below.
    /// </summary>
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

    public string NumeroPedido { get; set; } = null!;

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
    /// Non-nullable decimals read 0 on a new instance, so an unset import cost looks the same as a
    /// real zero.
    /// </summary>
    public decimal ImpComisionAgenteAduanal { get; set; }

    public decimal ImpPctComisionAgenteAduanal { get; set; }

    public decimal ImpGastoAdmAgente { get; set; }

    public decimal ImpGastoTranspTerrestreAgente { get; set; }

    public decimal ImpOtrosGastosImponiblesAgente { get; set; }

    public decimal ImpOtrosGastosExentos { get; set; }

    public byte ExtCostoModalidad { get; set; }

    /// <summary>
    /// The four Ext unit costs are nullable while ExtFactorCambioDef is not. A new instance has all
    /// four costs null and the factor 0.
    /// </summary>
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

    public string TipoHechoEconomicoCompra { get; set; } = null!;

    public string SubTipoHechoEconomicoCompra { get; set; } = null!;

    public DateTime? FechaComprobanteRetencion { get; set; }

    public string IdSedeCompania { get; set; } = null!;

    public string Inv { get; set; } = null!;

    public int? IdLoteTransporte { get; set; }

    /// <summary>
    /// NaturalezaTransaccionFiscal and its S variant are stored independently; neither is derived
    /// from the other.
    /// </summary>
    public int NaturalezaTransaccionFiscal { get; set; }

    public string? NaturalezaTransaccionFiscalS { get; set; }

    public byte CreditoFiscalDeducible { get; set; }

    public string? RetIslrIdRetencion { get; set; }

    public int? RetIslrPersoneriaBeneficiario { get; set; }

    public int? RetIslrDomicilioBeneficiario { get; set; }

    public decimal? RetIslrBase { get; set; }

    public decimal? RetIslrAlicuota { get; set; }

    public decimal RetIslrMonto { get; set; }

    public decimal? RetIslrSustraendo { get; set; }

    /// <summary>
    /// RetIslrCorrelativoNumero and RetIslrCorrelativoString are separate fields; assigning one
    /// leaves the other unchanged.
    /// </summary>
    public int? RetIslrCorrelativoNumero { get; set; }

    public string? RetIslrCorrelativoString { get; set; }

    public int? ClasificacionFiscal { get; set; }

    public bool DeclaracionRetencionIvahabilitada { get; set; }

    /// <summary>
    /// These two non-nullable dates read DateTime.MinValue until assigned, unlike the nullable
    /// dates elsewhere in the class.
    /// </summary>
    public DateTime FechaDeclaracionRetencion { get; set; }

    public DateTime FechaCreacionRegistro { get; set; }

    public string? IdPersonal { get; set; }

    public string? IdProveedor { get; set; }

    /// <summary>
    /// MonedaExtranjera and its rate are both optional, while MonedaTransaccion below is required.
    /// Each currency id has its own Monedas reference.
    /// </summary>
    public string? MonedaExtranjera { get; set; }

    public decimal? MonedaExtranjeraTasaDeCambio { get; set; }

    public decimal Flete { get; set; }

    public decimal ImpOtrosGastos { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    public int Destino { get; set; }

    /// <summary>
    /// Setting VerificadaAlmacen does not set VerificadaAlmacenPor or VerificadaAlmacenFecha;
    /// keeping the three in step is left to the code that assigns them.
    /// </summary>
    public bool VerificadaAlmacen { get; set; }

    public string? VerificadaAlmacenPor { get; set; }

    public DateTime? VerificadaAlmacenFecha { get; set; }

    public virtual Personal? IdPersonalNavigation { get; set; }

    public virtual Proveedores? IdProveedorNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual Monedas? MonedaExtranjeraNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    /// <summary>
    /// Starts empty so tax lines can be added to a new purchase directly. Adding a row to this list
    /// does not set that row's IdCompraNavigation.
    /// </summary>
    public virtual ICollection<ComprasImpuestos> ComprasImpuestos { get; set; } = new List<ComprasImpuestos>();

    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<TercerosEquiposVendidos> TercerosEquiposVendidos { get; set; } = new List<TercerosEquiposVendidos>();
}
