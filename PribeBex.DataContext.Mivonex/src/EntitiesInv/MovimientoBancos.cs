/*
 * Mutable record with no behavior in which most columns are nullable, including Monto, so an unset
 * amount reads null rather than 0. IdCb is the value beside the IdCbNavigation reference, typed
 * CuentasBancos, and MonedaTransaccion pairs with MonedaTransaccionNavigation, whose inverse is
 * Monedas.MovimientoBancos.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;

public class MovimientoBancos
{
    public int IdMovimiento { get; set; }

    public string IdCb { get; set; } = null!;

    public int? IdCuenta { get; set; }

    public string? IdFormaDePago { get; set; }

    public string? IdBanco { get; set; }

    public string? IdTarjeta { get; set; }

    public string? Documento { get; set; }

    public string? InfoAdic { get; set; }

    public decimal? Monto { get; set; }

    public DateTime? Fecha { get; set; }

    public bool? Entrada { get; set; }

    public string? RealizadoPor { get; set; }

    public string? Beneficiario { get; set; }

    public string? IdOperacionBanco { get; set; }

    public int? IdJornada { get; set; }

    public string? IdCompania { get; set; }

    public DateTime? FechaLiberacion { get; set; }

    /// <summary>
    /// IdCaja is an int? here while MovimientoCaja.IdCaja is a string?, so the two cannot be
    /// compared without conversion.
    /// </summary>
    public int? IdCaja { get; set; }

    public int? IdCompra { get; set; }

    public int? IdPagoCuenta { get; set; }

    public bool? Conciliado { get; set; }

    public string? ConciliadoPor { get; set; }

    public DateTime? FechaConciliado { get; set; }

    public decimal? DiferenciaConciliado { get; set; }

    public byte? Ventana { get; set; }

    public decimal? Sa { get; set; }

    public decimal? Si { get; set; }

    public decimal? Sf { get; set; }

    public string? IdErogacion { get; set; }

    public decimal? MontoInicial { get; set; }

    public decimal? BaseRetencion { get; set; }

    public decimal? Retencion { get; set; }

    public decimal? BaseRetencionImpuesto { get; set; }

    public decimal? RetencionImpuesto { get; set; }

    public decimal? Iva { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// BaseComision and MontoComision, like FactorCambio below, are non-nullable and read 0 until
    /// set, unlike the nullable retention and tax amounts above.
    /// </summary>
    public decimal BaseComision { get; set; }

    public decimal MontoComision { get; set; }

    public string? IdSedeCompania { get; set; }

    public int? IdLoteTransporte { get; set; }

    /// <summary>
    /// Anulado is a bool here, whereas MovimientoCuenta stores Anulado as a byte.
    /// </summary>
    public bool Anulado { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public decimal FactorCambio { get; set; }
    /// <summary>
    /// MonedaTransaccion and both CuentaBeneficiario strings are declared non-nullable but start
    /// null through the null-forgiving initializer.
    /// </summary>
    public string MonedaTransaccion { get; set; } = null!;

    public string CuentaBeneficiarioIdBanco { get; set; } = null!;

    public string CuentaBeneficiarioCodigo { get; set; } = null!;

    public int? IdTransferenciaLoteDetalle { get; set; }

    public virtual CuentasBancos IdCbNavigation { get; set; } = null!;

    public virtual Monedas? MonedaTransaccionNavigation { get; set; }
}
