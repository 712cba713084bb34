using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

/// <summary>
/// Tabla de <c>MovimientoInventario</c> donde se guardan los movimientos con fecha mayor a la indicada.
/// </summary>
public class MovimientoInventarioA
{
    /// <summary>
    /// ID dentro de esta tabla. Autoincremental.
    /// </summary>
    public int IdMovimientoInventario { get; set; }

    /// <summary>
    /// Tipo de movimiento. <br />
    /// <br />
    /// (0) Asiento Inicial <br />
    /// (1) Ingreso <br />
    /// (2) Egreso <br />
    /// (3) Ajuste <br />
    /// (4) Traslado <br />
    /// (5) Venta <br />
    /// (6) Compra <br />
    /// (7) Estadia
    /// </summary>
    public int? Tipo { get; set; }

    /// <summary>
    /// Fecha de realización del movimiento
    /// </summary>
    public DateTime Fecha { get; set; }

    /// <summary>
    /// Set when the movement comes from a sale; IdVentaNavigation is the matching navigation.
    /// </summary>
    public int? IdVenta { get; set; }

    public int? IdIngreso { get; set; }

    public int? IdEgreso { get; set; }

    /// <summary>
    /// Links the movement to its adjustment; IdAjusteNavigation is the matching navigation.
    /// </summary>
    public int? IdAjuste { get; set; }

    public int? IdTraslado { get; set; }

    /// <summary>
    /// <c>(0)</c> Item <br />
    /// <c>(1)</c> Descripción Personalizada <br />
    /// <c>(2)</c> Cobro/Pago
    /// </summary>
    public int? TipoItem { get; set; }

    /// <summary>
    /// Item code of the line. With TipoItem 1 or 2 the line may carry a custom description or a
    /// charge instead of a stock item.
    /// </summary>
    public string IdItem { get; set; }

    public string IdLista { get; set; }

    /// <summary>
    /// Si es salida, Deposito de donde sale. Si es Entrada, deposito donde entra. Si es traslado, deposito destino.
    /// </summary>
    public string IdDeposito { get; set; }

    /// <summary>
    /// Source warehouse before a transfer or a warehouse change during an adjustment. It is read
    /// together with CantDepositoAnterior.
    /// </summary>
    public string IdDepositoAnterior { get; set; }

    /// <summary>
    /// La cantidad del movimiento en las unidades en la que fue creado el movimiento - puede ser decimal (calculado por
    /// items_unidades de acuerdo a la unidad de la venta). <br />
    /// <br />
    /// En la normalizacion cuando se cree el saldo de inventario esto se guardara en cantidad 1 si es entrada +1 o en
    /// cantidad2 si es salida poniendo -1
    /// </summary>
    public decimal Cant { get; set; }

    /// <summary>
    /// Aplica a ajustes - cantidad anterior - antes del ajuste y libros - para normalizacion, se acumularan los ajustes
    /// en estos campos y se considera que estamos en un ciclo de ajustes - un orden para hacerlo es el siguiente: ultimo
    /// ajuste guarda la info para todos (si mueve a un nuevo deposito edita en cada registro el iddepositoanterior y el
    /// cantanterior)
    /// </summary>
    public decimal? CantAnterior { get; set; }

    /// <summary>
    /// Aplica a ajustes - cantidad del item en el deposito anterior (cuando se cambia de deposito) - solo se guarda en la
    /// primer pasada.
    /// </summary>
    public decimal? CantDepositoAnterior { get; set; }

    /// <summary>
    /// Para cuando sea ajuste, la diferencia entre el (fisico - anterior).
    /// </summary>
    public decimal? DiferenciaAjuste { get; set; }

    /// <summary>
    /// Si se escribió una descripción por fuera de la que está guardada para el item.
    /// </summary>
    public byte? TieneDescripcionPersonal { get; set; }

    /// <summary>
    /// Only meaningful when TieneDescripcionPersonal is set. Otherwise the item's stored
    /// description applies.
    /// </summary>
    public string DescripcionPersonal { get; set; }

    public decimal? PrecioUnitario { get; set; }

    /// <summary>
    /// Net line total, as opposed to the per-unit PrecioUnitario. The same unit/total pairing is
    /// used by the discount, cost and training-cost columns.
    /// </summary>
    public decimal? PrecioTotalNeto { get; set; }

    public decimal? DescuentoUnitario { get; set; }

    public decimal? DescuentoTotalNeto { get; set; }

    /// <summary>
    /// Impuesto total sobre el renglón
    /// </summary>
    public decimal? Impuesto { get; set; }

    public decimal? AlicuotaImpuesto { get; set; }

    public byte? PrecioModificadoManual { get; set; }

    public byte? CostoModificadoManual { get; set; }

    /// <summary>
    /// Determina si el precio fue modificado por el usuario. A modo pasa cuando el mov factura tiene importado -&gt; (
    /// otros mov de este mismo mov factura usar el moneda del primero que lo creo y guardar precio/costo neto/unitario en
    /// moneda guia de este primero)
    /// </summary>
    public byte? EsImportado { get; set; }

    /// <summary>
    /// Exchange factor tied to ExtMoneda, used to convert the imported price or cost into the guide
    /// currency.
    /// </summary>
    public decimal? ExtFactorCambio { get; set; }

    /// <summary>
    /// Moneda en la que se compró la mercadería
    /// </summary>
    public string ExtMoneda { get; set; }

    public byte? Exento { get; set; }

    /// <summary>
    /// Cuando este mov tenga extcosto con costo asociado en su save/update dispara un recalculo del costo del renglón - si
    /// esta en una modalidad por fob/flete etc debera hacer la proporcion de todos los campos de extcosto ya que el
    /// saveupdate del frm precio/costo no lo hace.
    /// </summary>
    public decimal? CostoUnitario { get; set; }

    public decimal? CostoTotalNeto { get; set; }

    /// <summary>
    /// Marks ExtCostoUnitario as entered by hand. Any recalculation has to decide whether to keep
    /// it.
    /// </summary>
    public byte? ExtCostoModificadoManual { get; set; }

    public decimal? ExtCostoUnitario { get; set; }

    public int? Garantia { get; set; }

    /// <summary>
    /// 0 borra / 1 deshace la eliminación de un movimiento.
    /// </summary>
    public int Valido { get; set; }

    /// <summary>
    /// Separate from Valido. Cancellation keeps who, when and from where in AnuladoPor,
    /// AnuladoFecha and AnuladoDesde.
    /// </summary>
    public int Anulado { get; set; }

    public byte? RequiereSeriales { get; set; }

    public string IdCompania { get; set; }

    public string IdCliente { get; set; }

    public string IdProveedor { get; set; }

    public string IdUnidad { get; set; }

    public int? IdChequeo { get; set; }

    public string CategoriaRenglon { get; set; }

    public byte? RequiereSerialesCompuesto { get; set; }

    /// <summary>
    /// Sólo reutilizado por la ventanilla de modificación para poder registrar ajustes de salida y entrada.
    /// </summary>
    public string IdItemAnterior { get; set; }

    /// <summary>
    /// Cuando por un aweb se reserva una cantidad larga - la guardo aca y en Impacto el sistema la va buscar, la coloca en
    /// cant, la envía al pos y el pos va descontando las cantidades que quedan de este aux y va creando movs nuevos con la
    /// cantidad fraccionada (lo que hacia el pos en el modo original). Si quedo en un aux -1, es que el pedido viene de
    /// nextroom, se trajo el mov y se le puso -2 en el aux. Cuando termine de consumir las cantidades que fueron compradas
    /// por aweb va a borrar finalmente el mov original.
    /// </summary>
    public int? AwebidMovimientoInventario { get; set; }

    /// <summary>
    /// Aux que indica la cantidad original comprada en awebmode - sirve en el pos para saber que cantidad ya se consumio
    /// (si la cantidad q se va generando a medida que se van haciendo ventas, ya es igual a la original hay que borrar el
    /// mov porque ya se vendio todo). Solo utilizado cuando AwebidMovimientoInventario != NULL
    /// </summary>
    public decimal? AwebCantidad { get; set; }

    public decimal? PtoDiferencia { get; set; }

    public decimal? DescuentoPrP { get; set; }

    public int? ClaseI { get; set; }

    public int? ClaseIbolsas { get; set; }

    /// <summary>
    /// Continuidad del codigo de barras para el valor ponderado de la cantidad, calculado por balanza. (en los items que
    /// etiquetenbalanza = true)
    /// </summary>
    public string EtiquetaBarcode { get; set; }

    public byte? UtilizaBalanzaVenta { get; set; }

    public int? IdComanda { get; set; }

    /// <summary>
    /// Byte-array row version. The same column appears in the child tables and is kept as a raw
    /// byte array.
    /// </summary>
    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Non-nullable byte flag, unlike RequiereSeriales, so every row needs a value.
    /// </summary>
    public byte RequiereServidores { get; set; }

    /// <summary>
    /// Puntero a la orden de servicio que origina este movimiento
    /// </summary>
    public int? IdOrdenServicioDetalle { get; set; }

    public decimal AlicuotaIal { get; set; }

    /// <summary>
    /// Indica si este movimiento de venta llevo linea para lectura de codigo de barras para indicar el contenido de las
    /// unidades del empaque - Para implementacion de adiciones a ventas en el pos
    /// </summary>
    public byte ContieneInfoPresentacion { get; set; }

    /// <summary>
    /// Cantidad de piezas que contiene la unidad de empaque.
    /// </summary>
    public decimal InfoPresentacionPzas { get; set; }

    public string InfoPresentacionUnidad { get; set; }

    public int? ClaseIinc { get; set; }

    public bool? ClaseIincExento { get; set; }

    /// <summary>
    /// Flag for the InfoBulto* columns. InfoBultoPzas, InfoBultoTitulo and InfoBultoBarcode only
    /// matter when this is set.
    /// </summary>
    public byte ContieneInfoBulto { get; set; }

    public int? InfoBultoPzas { get; set; }

    public string InfoBultoTitulo { get; set; }

    /// <summary>
    /// Flag for the child rows in MovimientoInventarioAVariantes. SumarioVariantes keeps a text
    /// summary of those rows.
    /// </summary>
    public byte TieneVariantes { get; set; }

    public string SumarioVariantes { get; set; }

    public int? IdComandaAnulacion { get; set; }

    public string AnuladoPor { get; set; }

    public DateTime? AnuladoFecha { get; set; }

    public string AnuladoDesde { get; set; }

    /// <summary>
    /// Line removal is tracked apart from Anulado, with its own audit trio of who, when and from
    /// where.
    /// </summary>
    public byte Quitado { get; set; }

    public string QuitadoPor { get; set; }

    public DateTime? QuitadoFecha { get; set; }

    public string QuitadoDesde { get; set; }

    public decimal? ModoCantX1 { get; set; }

    public decimal? ModoCantY2 { get; set; }

    public decimal? ModoCantZ3 { get; set; }

    public string ModoCantTexto { get; set; }

    /// <summary>
    /// Cost modality. The FOB, freight, insurance and other unit costs below only apply in the
    /// modalities that split ExtCostoUnitario into parts.
    /// </summary>
    public byte ExtCostoModalidad { get; set; }

    public decimal? ExtCostoUnitarioFob { get; set; }

    public decimal? ExtCostoUnitarioFlete { get; set; }

    public decimal? ExtCostoUnitarioSeguro { get; set; }

    public decimal? ExtCostoUnitarioOtros { get; set; }

    public decimal ExtFactorCambioDef { get; set; }

    /// <summary>
    /// Customs value. The tariff and national-tax amounts are stored next to their percentages, so
    /// changing a percentage does not update the amount.
    /// </summary>
    public decimal ImpValorAduana { get; set; }

    public decimal ImpPctArancel { get; set; }

    public decimal ImpMontoArancel { get; set; }

    public decimal ImpPctNac { get; set; }

    public decimal ImpMontoNac { get; set; }

    public string InfoBultoBarcode { get; set; }

    public decimal ImpComisiones { get; set; }

    public decimal ImpOtrosGastos { get; set; }

    public decimal? ExtPorcentajeSeguro { get; set; }

    public byte ExtModoCalculoFlete { get; set; }

    public decimal ExtFactorCalculoFlete { get; set; }

    public int ManejoCompuestoPvp { get; set; }

    public decimal? PesoEnGramos { get; set; }

    public decimal ImpPctNac2 { get; set; }

    public string MonedaTransaccion { get; set; }

    public decimal ImpMontoNac2 { get; set; }

    public decimal? CostoUnitarioProm { get; set; }

    public decimal? CostoTotalNetoProm { get; set; }

    /// <summary>
    /// Columna que tiene un valor indicando que el siguiente registro de la tabla para este mov inv en este item pertenece
    /// a un inventario V cuando no es null
    /// </summary>
    public string Inv { get; set; }

    public int? IdEstadia { get; set; }

    /// <summary>
    /// Stored as a DateTime even though it is named as an id. It identifies the night within a stay
    /// (IdEstadia).
    /// </summary>
    public DateTime? IdNoche { get; set; }

    public string IdInmueble { get; set; }

    public string IdLocal { get; set; }

    public string IdSedeCompania { get; set; }

    /// <summary>
    /// Columna con costo capacitacion calculado por unidad
    /// </summary>
    public decimal CostoCapunitario { get; set; }

    /// <summary>
    /// Columna con costo capacitacion neto (calculado por unidad)
    /// </summary>
    public decimal CostoCapneto { get; set; }

    public decimal PorcentajeCap { get; set; }

    public decimal? PorcentajeTip { get; set; }

    public decimal PorcentajeTipPrestablecido { get; set; }

    /// <summary>
    /// Flag for composite options, summarised in SumarioOpcionesCompuesto. A second, independent
    /// set exists in TieneOpcionesCompuesto2.
    /// </summary>
    public byte TieneOpcionesCompuesto { get; set; }

    public string SumarioOpcionesCompuesto { get; set; }

    public string ItemCapaCodigo { get; set; }

    public int ModoCalculoPorcentajeCap { get; set; }

    /// <summary>
    /// Only meaningful when TieneSaldoExistencia is true. A null value alone does not tell "no
    /// balance" apart from "not recorded".
    /// </summary>
    public decimal? SaldoExistencia { get; set; }

    public bool TieneSaldoExistencia { get; set; }

    public int? MotivoAjuste { get; set; }

    public bool? SoloLectura { get; set; }

    public decimal CostoMermaUnitario { get; set; }

    public decimal CostoMermaNeto { get; set; }

    public decimal PorcentajeMerma { get; set; }

    public bool RestaurantEsEntrada { get; set; }

    public byte TieneOpcionesCompuesto2 { get; set; }

    public string SumarioOpcionesCompuesto2 { get; set; }

    public bool ReconversionAplicada { get; set; }

    /// <summary>
    /// Salesperson; points to Personal through VendedorNavigation.
    /// </summary>
    public string Vendedor { get; set; }

    public int ModalidadRecargo { get; set; }

    public bool TieneNotas { get; set; }

    public string SumarioNotas { get; set; }

    /// <summary>
    /// Line number inside the source document.
    /// </summary>
    public int Renglon { get; set; }

    /// <summary>
    /// Moneda en la que se compró la mercadería
    /// </summary>
    public string ExtMonedaCosto { get; set; }

    public decimal? ExtFactorCambioCosto { get; set; }

    public string ExtMercado { get; set; }

    public string NuevoPuesto { get; set; }

    public bool Percibido { get; set; }

    /// <summary>
    /// Navigation for ExtMonedaCosto. MonedaTransaccionNavigation is a second navigation to
    /// Monedas, so the two must stay distinct in the mapping.
    /// </summary>
    public virtual Monedas ExtMonedaCostoNavigation { get; set; }

    public virtual AjusteInventario IdAjusteNavigation { get; set; }

    public virtual ICollection<ItemsEnvasados> ItemsEnvasados { get; set; } = new List<ItemsEnvasados>();

    public virtual ICollection<MovimientoInventarioAComanderasDestino> MovimientoInventarioAComanderasDestino { get; set; } = new List<MovimientoInventarioAComanderasDestino>();

    public virtual Ventas IdVentaNavigation { get; set; }

    public virtual ICollection<MovimientoInventarioAVariantes> MovimientoInventarioAVariantes { get; set; } = new List<MovimientoInventarioAVariantes>();

    public virtual ICollection<MovimientoInventarioCompuestoDetalleA> MovimientoInventarioCompuestoDetalleA { get; set; } = new List<MovimientoInventarioCompuestoDetalleA>();

    public virtual ICollection<MovimientoInventarioImpuestosA> MovimientoInventarioImpuestosA { get; set; } = new List<MovimientoInventarioImpuestosA>();

    public virtual ICollection<MovimientoInventarioPatronesA> MovimientoInventarioPatronesA { get; set; } = new List<MovimientoInventarioPatronesA>();

    public virtual Unidades InfoPresentacionUnidadNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; }

    /// <summary>
    /// Navigation through ItemsUnidadesInvCapas, paired with ItemCapaCodigo.
    /// </summary>
    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; }

    public virtual ICollection<TercerosEquiposVendidos> TercerosEquiposVendidos { get; set; } = new List<TercerosEquiposVendidos>();

    public virtual Personal VendedorNavigation { get; set; }
}
