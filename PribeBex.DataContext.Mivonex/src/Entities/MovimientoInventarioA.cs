/*
 * Models one inventory movement line with its quantity, item, warehouse, prices, costs, customs
 * charges, tax totals and many status flags. It also carries references to the record the line
 * belongs to. IdVenta, IdIngreso, IdEgreso, IdAjuste and IdTraslado are nullable, each paired with
 * a nullable reference, and nothing in the type forces exactly one of them to be set. Variant,
 * tax, pattern, composite-component and order-area rows hang off the line as collections, and
 * those row types point back through IdMovimientoInventarioNavigation. The kardex entry is a
 * single optional reference.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioA
{
    public int IdMovimientoInventario { get; set; }

    /// <summary>
    /// Tipo is int? with no matching reference property, so code branching on it has to handle null
    /// as well as any numeric value.
    /// </summary>
    public int? Tipo { get; set; }

    public DateTime Fecha { get; set; }

    public int? IdVenta { get; set; }

    public int? IdIngreso { get; set; }

    public int? IdEgreso { get; set; }

    public int? IdAjuste { get; set; }

    public int? IdTraslado { get; set; }

    public int? TipoItem { get; set; }

    public string IdItem { get; set; } = null!;

    public string IdLista { get; set; } = null!;

    public string IdDeposito { get; set; } = null!;

    /// <summary>
    /// IdDepositoAnterior, CantAnterior and CantDepositoAnterior are nullable, while IdDeposito and
    /// Cant are declared non-nullable. A line can therefore record a current warehouse and quantity
    /// with no previous ones.
    /// </summary>
    public string? IdDepositoAnterior { get; set; }

    public decimal Cant { get; set; }

    public decimal? CantAnterior { get; set; }

    public decimal? CantDepositoAnterior { get; set; }

    public decimal? DiferenciaAjuste { get; set; }

    /// <summary>
    /// Many flags here are byte?, which gives them three states. A test such as
    /// TieneDescripcionPersonal == 1 is false when the value is null, and (TieneDescripcionPersonal
    /// ?? 0) makes the null case explicit.
    /// </summary>
    public byte? TieneDescripcionPersonal { get; set; }

    public string? DescripcionPersonal { get; set; }

    public decimal? PrecioUnitario { get; set; }

    public decimal? PrecioTotalNeto { get; set; }

    public decimal? DescuentoUnitario { get; set; }

    public decimal? DescuentoTotalNeto { get; set; }

    public decimal? Impuesto { get; set; }

    public decimal? AlicuotaImpuesto { get; set; }

    public byte? PrecioModificadoManual { get; set; }

    public byte? CostoModificadoManual { get; set; }

    public byte? EsImportado { get; set; }

    public decimal? ExtFactorCambio { get; set; }

    public string? ExtMoneda { get; set; }

    public byte? Exento { get; set; }

    public decimal? CostoUnitario { get; set; }

    public decimal? CostoTotalNeto { get; set; }

    public byte? ExtCostoModificadoManual { get; set; }

    public decimal? ExtCostoUnitario { get; set; }

    public int? Garantia { get; set; }

    /// <summary>
    /// Valido and Anulado are int here but byte on MovimientoCuenta. A helper that takes a byte
    /// flag accepts values from that class but not these without an explicit cast.
    /// </summary>
    public int Valido { get; set; }

    public int Anulado { get; set; }

    public byte? RequiereSeriales { get; set; }

    public string IdCompania { get; set; } = null!;

    public string IdCliente { get; set; } = null!;

    public string IdProveedor { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public int? IdChequeo { get; set; }

    public string CategoriaRenglon { get; set; } = null!;

    public byte? RequiereSerialesCompuesto { get; set; }

    public string? IdItemAnterior { get; set; }

    public int? AwebidMovimientoInventario { get; set; }

    public decimal? AwebCantidad { get; set; }

    public decimal? PtoDiferencia { get; set; }

    public decimal? DescuentoPrP { get; set; }

    public int? ClaseI { get; set; }

    public byte? UtilizaBalanzaVenta { get; set; }

    public int? IdComanda { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string ModificadoPor { get; set; } = null!;

    public DateTime? ModificadoFecha { get; set; }

    public byte RequiereServidores { get; set; }

    public int? IdOrdenServicioDetalle { get; set; }

    public decimal AlicuotaIal { get; set; }

    public byte ContieneInfoPresentacion { get; set; }

    public decimal InfoPresentacionPzas { get; set; }

    public string InfoPresentacionUnidad { get; set; } = null!;

    public byte ContieneInfoBulto { get; set; }

    public int? InfoBultoPzas { get; set; }

    public string InfoBultoTitulo { get; set; } = null!;

    public byte TieneVariantes { get; set; }

    public string SumarioVariantes { get; set; } = null!;

    public int? IdComandaAnulacion { get; set; }

    public string AnuladoPor { get; set; } = null!;

    public DateTime? AnuladoFecha { get; set; }

    public string AnuladoDesde { get; set; } = null!;

    public byte Quitado { get; set; }

    public string QuitadoPor { get; set; } = null!;

    public DateTime? QuitadoFecha { get; set; }

    public string QuitadoDesde { get; set; } = null!;

    public decimal? ModoCantX1 { get; set; }

    public decimal? ModoCantY2 { get; set; }

    public decimal? ModoCantZ3 { get; set; }

    public string? ModoCantTexto { get; set; }

    public byte ExtCostoModalidad { get; set; }

    /// <summary>
    /// The four ExtCostoUnitario parts are nullable, so adding them with + gives null if any one is
    /// null. For example, 10 + 2 + null + 1 evaluates to null, not 13.
    /// </summary>
    public decimal? ExtCostoUnitarioFob { get; set; }

    public decimal? ExtCostoUnitarioFlete { get; set; }

    public decimal? ExtCostoUnitarioSeguro { get; set; }

    public decimal? ExtCostoUnitarioOtros { get; set; }

    public decimal ExtFactorCambioDef { get; set; }

    /// <summary>
    /// The Imp* customs figures are non-nullable decimals and default to 0 on a new instance, so an
    /// unset value reads as zero rather than null.
    /// </summary>
    public decimal ImpValorAduana { get; set; }

    public decimal ImpPctArancel { get; set; }

    public decimal ImpMontoArancel { get; set; }

    public decimal ImpPctNac { get; set; }

    public decimal ImpMontoNac { get; set; }

    public decimal ImpComisiones { get; set; }

    public decimal? ExtPorcentajeSeguro { get; set; }

    public byte ExtModoCalculoFlete { get; set; }

    public decimal ExtFactorCalculoFlete { get; set; }

    public decimal? PesoEnGramos { get; set; }

    public decimal ImpPctNac2 { get; set; }

    public decimal ImpMontoNac2 { get; set; }

    public decimal? CostoUnitarioProm { get; set; }

    public decimal? CostoTotalNetoProm { get; set; }

    public string Inv { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public decimal CostoCapunitario { get; set; }

    public decimal CostoCapneto { get; set; }

    public decimal PorcentajeCap { get; set; }

    public decimal? PorcentajeTip { get; set; }

    public byte TieneOpcionesCompuesto { get; set; }

    public string SumarioOpcionesCompuesto { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    /// <summary>
    /// SaldoExistencia is nullable while TieneSaldoExistencia is a separate non-null bool, so the
    /// flag can be true with no balance value. Readers should check both.
    /// </summary>
    public decimal? SaldoExistencia { get; set; }

    public bool TieneSaldoExistencia { get; set; }

    public int? MotivoAjuste { get; set; }

    public bool? SoloLectura { get; set; }

    public bool RestaurantEsEntrada { get; set; }

    public byte TieneOpcionesCompuesto2 { get; set; }

    public string SumarioOpcionesCompuesto2 { get; set; } = null!;

    public bool ReconversionAplicada { get; set; }

    public string Vendedor { get; set; } = null!;

    public int ModalidadRecargo { get; set; }

    public bool TieneNotas { get; set; }

    public string SumarioNotas { get; set; } = null!;

    public int Renglon { get; set; }

    public string ExtMonedaCosto { get; set; } = null!;

    public decimal? ExtFactorCambioCosto { get; set; }

    public string ExtMercado { get; set; } = null!;

    public string NuevoPuesto { get; set; } = null!;

    public bool Percibido { get; set; }

    public string InfoBultoBarcode { get; set; } = null!;

    public decimal ImpOtrosGastos { get; set; }

    public int ManejoCompuestoPvp { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    public int? IdEstadia { get; set; }

    public DateTime? IdNoche { get; set; }

    public string IdInmueble { get; set; } = null!;

    public string IdLocal { get; set; } = null!;

    public decimal PorcentajeTipPrestablecido { get; set; }

    public int ModoCalculoPorcentajeCap { get; set; }

    public decimal CostoMermaUnitario { get; set; }

    public decimal CostoMermaNeto { get; set; }

    public decimal PorcentajeMerma { get; set; }

    public int? ClaseIbolsas { get; set; }

    /// <summary>
    /// Child collections start as empty lists, so children can be added to a new line without a
    /// null check.
    /// </summary>
    public virtual ICollection<ItemsEnvasados> ItemsEnvasados { get; set; } = new List<ItemsEnvasados>();

    public virtual ICollection<MovimientoInventarioAComanderasDestino> MovimientoInventarioAComanderasDestino { get; set; } = new List<MovimientoInventarioAComanderasDestino>();

    public virtual ICollection<MovimientoInventarioAVariantes> MovimientoInventarioAVariantes { get; set; } = new List<MovimientoInventarioAVariantes>();

    public virtual ICollection<MovimientoInventarioCompuestoDetalleA> MovimientoInventarioCompuestoDetalleA { get; set; } = new List<MovimientoInventarioCompuestoDetalleA>();

    public virtual ICollection<MovimientoInventarioImpuestosA> MovimientoInventarioImpuestosA { get; set; } = new List<MovimientoInventarioImpuestosA>();

    public virtual ICollection<MovimientoInventarioPatronesA> MovimientoInventarioPatronesA { get; set; } = new List<MovimientoInventarioPatronesA>();

    public virtual CategoriasRenglones CategoriaRenglonNavigation { get; set; } = null!;

    /// <summary>
    /// This reference is nullable even though ExtMonedaCosto is a non-nullable string, so code
    /// reading the currency object must check for null.
    /// </summary>
    public virtual Monedas? ExtMonedaCostoNavigation { get; set; }

    public virtual GaaEstadiasNoches? GaaEstadiasNoches { get; set; }

    public virtual AjusteInventario? IdAjusteNavigation { get; set; }

    public virtual ChequeoInventario? IdChequeoNavigation { get; set; }

    public virtual EgresoMercancia? IdEgresoNavigation { get; set; }

    public virtual IngresoMercancia? IdIngresoNavigation { get; set; }

    public virtual TrasladoMercancia? IdTrasladoNavigation { get; set; }

    public virtual Ventas? IdVentaNavigation { get; set; }

    public virtual Unidades InfoPresentacionUnidadNavigation { get; set; } = null!;

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual ItemsUnidadesInvCapas? ItemsUnidadesInvCapas { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    public virtual TiposMotivosAjuste? MotivoAjusteNavigation { get; set; }

    /// <summary>
    /// This is a single optional reference, not a collection, so in the object graph each line
    /// carries at most one kardex entry.
    /// </summary>
    public virtual MovimientoInventarioAKardeX? MovimientoInventarioAKardeX { get; set; }

    /// <summary>
    /// VendedorNavigation is non-nullable but initialised with null!, so it is null on a
    /// constructed instance until it is populated.
    /// </summary>
    public virtual Personal VendedorNavigation { get; set; } = null!;
}
