/*
 * Holds one account-movement row as a property bag with no methods: dates, amounts, status flags,
 * identifiers and tax and commission figures, followed by child collections and single references
 * to related records. String identifiers such as IdCuenta and MonedaTransaccion sit beside
 * non-nullable references with matching names. Nullable int identifiers such as IdVenta or
 * IdCompra sit beside nullable references. MovimientoCuentaImpuestos rows point back here through
 * their own IdMovimientoCuentaNavigation, so that link is declared on both sides.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoCuenta
{
    public int IdMovimientoCuenta { get; set; }

    /// <summary>
    /// This is declared non-nullable but initialised with null!, so a newly constructed instance
    /// holds null here until it is assigned. The same applies to every string, byte[] and reference
    /// property below that uses = null!.
    /// </summary>
    public string IdCuenta { get; set; } = null!;

    public DateTime Fecha { get; set; }

    public DateTime Vencimiento { get; set; }

    public string Concepto { get; set; } = null!;

    public string IdCliente { get; set; } = null!;

    public string IdProveedor { get; set; } = null!;

    public string IdPersonal { get; set; } = null!;

    public int? CodigoOrigen { get; set; }

    public decimal Monto { get; set; }

    public decimal Cancelado { get; set; }

    /// <summary>
    /// Valido and Anulado are byte, not bool, so tests compare numbers, as in Valido != 0 rather
    /// than if (Valido). MovimientoInventarioA declares its own Valido and Anulado as int, so the
    /// same comparison code does not carry over unchanged.
    /// </summary>
    public byte Valido { get; set; }

    public byte Anulado { get; set; }

    public DateTime? FechaValidacion { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public string IdOrigenMovimientoCuenta { get; set; } = null!;

    public DateTime? FechaUltimoPago { get; set; }

    public string IdCompania { get; set; } = null!;

    public decimal MontoBruto { get; set; }

    public decimal TotalRetencionesIva { get; set; }

    public decimal TotalRetencionesOtros { get; set; }

    /// <summary>
    /// This string property has the same name as the Documentos type used by Doc1Navigation and
    /// Doc2Navigation. In type positions C# resolves the name to the class, but inside expressions
    /// in this class it means this string.
    /// </summary>
    public string Documentos { get; set; } = null!;

    public byte AplicaPrP { get; set; }

    public decimal AlicuotaPrP { get; set; }

    public int DiasPrP { get; set; }

    public decimal DescuentoPrP { get; set; }

    public string DescuentoPrPrealizadoPor { get; set; } = null!;

    public DateTime? DescuentoPrPfecha { get; set; }

    public int? Doc1 { get; set; }

    public int? Doc2 { get; set; }

    public int? Doc3 { get; set; }

    public byte InteresMoraAplicable { get; set; }

    public decimal InteresMoraPorcentaje { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public byte FacturarAlFiniquitarPago { get; set; }

    public string IdSedeCompania { get; set; } = null!;

    public int? IdLoteTransporte { get; set; }

    public string Cobrador { get; set; } = null!;

    public int? IdVenta { get; set; }

    public int? IdCompra { get; set; }

    public int? IdPagoComision { get; set; }

    public string? IdDefinicionNomina { get; set; }

    public DateTime? NominaMes { get; set; }

    public int? NominaPeriodoMes { get; set; }

    public int? NominaidContratacion { get; set; }

    public bool ReconversionAplicada { get; set; }

    public decimal MonedaTasaDeCambio { get; set; }

    public string MonedaTasaDeCambioMercado { get; set; } = null!;

    public int? IdOrdenServicio { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    public int? IdEstadia { get; set; }

    public int? ComisionCobranzaOrigenBase { get; set; }

    /// <summary>
    /// The ComisionCobranza figures are decimal?, so lifted arithmetic propagates null.
    /// ComisionCobranzaBase = 200 with ComisionCobranzaPorcentaje = null makes their product null,
    /// not 0.
    /// </summary>
    public decimal? ComisionCobranzaBase { get; set; }

    public decimal? ComisionCobranzaPorcentaje { get; set; }

    public decimal? ComisionCobranzaMonto { get; set; }

    /// <summary>
    /// Each child collection starts as an empty List, so adding to it on a new instance needs no
    /// null check.
    /// </summary>
    public virtual ICollection<AtencionClientePaciente> AtencionClientePaciente { get; set; } = new List<AtencionClientePaciente>();

    public virtual ICollection<AwebCarritoPedidosPago> AwebCarritoPedidosPago { get; set; } = new List<AwebCarritoPedidosPago>();

    public virtual ICollection<CobrosReportadosMc> CobrosReportadosMc { get; set; } = new List<CobrosReportadosMc>();

    public virtual ICollection<FinanciamientosCuotas> FinanciamientosCuotas { get; set; } = new List<FinanciamientosCuotas>();

    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCuentaImpuestos> MovimientoCuentaImpuestos { get; set; } = new List<MovimientoCuentaImpuestos>();

    public virtual ICollection<MovimientosCuentaRetenciones> MovimientosCuentaRetenciones { get; set; } = new List<MovimientosCuentaRetenciones>();

    public virtual ICollection<OrdenServiciosDetalleCuotas> OrdenServiciosDetalleCuotas { get; set; } = new List<OrdenServiciosDetalleCuotas>();

    public virtual ICollection<PagosCuentaDetalle> PagosCuentaDetalle { get; set; } = new List<PagosCuentaDetalle>();

    public virtual Documentos? Doc1Navigation { get; set; }

    public virtual Documentos? Doc2Navigation { get; set; }

    public virtual Compras? IdCompraNavigation { get; set; }

    /// <summary>
    /// Non-nullable references such as this one are still null on an instance that was only
    /// constructed, so code should not dereference them until they are populated.
    /// </summary>
    public virtual Cuentas IdCuentaNavigation { get; set; } = null!;

    public virtual GaaEstadias? IdEstadiaNavigation { get; set; }

    public virtual OrdenServicios? IdOrdenServicioNavigation { get; set; }

    public virtual PagosComisiones? IdPagoComisionNavigation { get; set; }

    public virtual Ventas? IdVentaNavigation { get; set; }

    public virtual MonedasMercados MonedaTasaDeCambioMercadoNavigation { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    /// <summary>
    /// This is a single nullable reference, not a collection, so at most one NbeNominasPersonal is
    /// attached to a movement in the object graph.
    /// </summary>
    public virtual NbeNominasPersonal? NbeNominasPersonal { get; set; }
}
