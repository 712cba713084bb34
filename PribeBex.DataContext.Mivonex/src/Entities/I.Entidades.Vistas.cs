/*
 * Declares flat row classes for collection, lodging expense, stock and committed sale quantity
 * listings. No class here has a reference or collection property, so each row stands alone and any
 * link to other data goes only through its key fields. Closely related classes repeat the same
 * fields with one or more added. Many numbers are nullable, so code that sums or compares them
 * must decide how null counts.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class VistaCobranzaComisionMc
{
    /// <summary>
    /// Of the three movement ids, only IdMovimientoCuentaPcd is nullable. FechaPc is nullable while
    /// FechaMc is not, so a row can carry an Mc date with no Pc date.
    /// </summary>
    public int? IdMovimientoCuentaPcd { get; set; }
    public int IdMovimientoCuentaMc { get; set; }
    public decimal Descuento { get; set; }
    public decimal? TotalSinIvamc { get; set; }
    public string MotivoDescuento { get; set; }
    public int IdMovimientoCuentaIva { get; set; }
    public string CompaniaCodigo { get; set; }
    public string ClienteCodigo { get; set; }
    public string ClienteNombre { get; set; }
    public DateTime FechaMc { get; set; }
    public DateTime? FechaPc { get; set; }
    public string CpoCompaniaNombre { get; set; }
    public int? Dias { get; set; }
    public decimal? MontoApagar { get; set; }
    public decimal? MontoBruto { get; set; }
    public decimal? MontoMc { get; set; }
    public decimal? MontoBase { get; set; }
    public string IdCobrador { get; set; }
    public string NombreCobrador { get; set; }
    public string CpoD1 { get; set; }
    public string CpoD2 { get; set; }
    public string CpoD3 { get; set; }
}

public partial class VistaEstadiasGastosAnno
{
    /// <summary>
    /// Anno is nullable, so yearly rows can exist with no year. Monto and Cubierto are nullable
    /// decimals, and summing them needs a null rule.
    /// </summary>
    public string IdCompania { get; set; }
    public string IdSedeCompania { get; set; }
    public int? Anno { get; set; }
    public string IdInmueble { get; set; }
    public string IdLocal { get; set; }
    public string Descripcion { get; set; }
    public int IdConcepto { get; set; }
    public string TituloConcepto { get; set; }
    public string TituloSubConcepto { get; set; }
    public int? IdCanal { get; set; }
    public string TituloCanalDeReserva { get; set; }
    public string IdPersonalLimpieza { get; set; }
    public decimal? Monto { get; set; }
    public decimal? Cubierto { get; set; }
    public int? Movimientos { get; set; }
}

public partial class VistaEstadiasGastosAnnoMes
{
    /// <summary>
    /// Same fields as VistaEstadiasGastosAnno, plus a nullable Mes.
    /// </summary>
    public string IdCompania { get; set; }
    public string IdSedeCompania { get; set; }
    public int? Anno { get; set; }
    public int? Mes { get; set; }
    public string IdInmueble { get; set; }
    public string IdLocal { get; set; }
    public string Descripcion { get; set; }
    public int IdConcepto { get; set; }
    public string TituloConcepto { get; set; }
    public string TituloSubConcepto { get; set; }
    public int? IdCanal { get; set; }
    public string TituloCanalDeReserva { get; set; }
    public string IdPersonalLimpieza { get; set; }
    public decimal? Monto { get; set; }
    public decimal? Cubierto { get; set; }
    public int? Movimientos { get; set; }
}

public partial class VistaExistenciaConsolidada
{
    public string Inv { get; set; }
    public string IdItem { get; set; }
    public string IdUnidad { get; set; }
    /// <summary>
    /// All four quantities are nullable decimals.
    /// </summary>
    public decimal? Cantidad { get; set; }
    public decimal? CantidadAnterior { get; set; }
    public decimal? CantidadOrdenada { get; set; }
    public decimal? CantidadComprometida { get; set; }
    /// <summary>
    /// C01 through C36 are 36 nullable ints, repeated with the same names in
    /// VistaExistenciaConsolidadaCapas.
    /// </summary>
    public int? C01 { get; set; }
    public int? C02 { get; set; }
    public int? C03 { get; set; }
    public int? C04 { get; set; }
    public int? C05 { get; set; }
    public int? C06 { get; set; }
    public int? C07 { get; set; }
    public int? C08 { get; set; }
    public int? C09 { get; set; }
    public int? C10 { get; set; }
    public int? C11 { get; set; }
    public int? C12 { get; set; }
    public int? C13 { get; set; }
    public int? C14 { get; set; }
    public int? C15 { get; set; }
    public int? C16 { get; set; }
    public int? C17 { get; set; }
    public int? C18 { get; set; }
    public int? C19 { get; set; }
    public int? C20 { get; set; }
    public int? C21 { get; set; }
    public int? C22 { get; set; }
    public int? C23 { get; set; }
    public int? C24 { get; set; }
    public int? C25 { get; set; }
    public int? C26 { get; set; }
    public int? C27 { get; set; }
    public int? C28 { get; set; }
    public int? C29 { get; set; }
    public int? C30 { get; set; }
    public int? C31 { get; set; }
    public int? C32 { get; set; }
    public int? C33 { get; set; }
    public int? C34 { get; set; }
    public int? C35 { get; set; }
    public int? C36 { get; set; }
}

public partial class VistaExistenciaConsolidadaCapas
{
    public string Inv { get; set; }
    public string IdItem { get; set; }
    public string IdUnidad { get; set; }
    public string ItemCapaCodigo { get; set; }
    /// <summary>
    /// Here IdDeposito and Descripcion are nullable ints, while the other classes in this file that
    /// carry them type them as strings. Moving values between these rows therefore needs a
    /// conversion.
    /// </summary>
    public int? IdDeposito { get; set; }
    public int? Puesto { get; set; }
    public int? Descripcion { get; set; }
    public decimal? Cantidad { get; set; }
    public decimal? CantidadAnterior { get; set; }
    public decimal? CantidadOrdenada { get; set; }
    public decimal? CantidadComprometida { get; set; }
    public int? C01 { get; set; }
    public int? C02 { get; set; }
    public int? C03 { get; set; }
    public int? C04 { get; set; }
    public int? C05 { get; set; }
    public int? C06 { get; set; }
    public int? C07 { get; set; }
    public int? C08 { get; set; }
    public int? C09 { get; set; }
    public int? C10 { get; set; }
    public int? C11 { get; set; }
    public int? C12 { get; set; }
    public int? C13 { get; set; }
    public int? C14 { get; set; }
    public int? C15 { get; set; }
    public int? C16 { get; set; }
    public int? C17 { get; set; }
    public int? C18 { get; set; }
    public int? C19 { get; set; }
    public int? C20 { get; set; }
    public int? C21 { get; set; }
    public int? C22 { get; set; }
    public int? C23 { get; set; }
    public int? C24 { get; set; }
    public int? C25 { get; set; }
    public int? C26 { get; set; }
    public int? C27 { get; set; }
    public int? C28 { get; set; }
    public int? C29 { get; set; }
    public int? C30 { get; set; }
    public int? C31 { get; set; }
    public int? C32 { get; set; }
    public int? C33 { get; set; }
    public int? C34 { get; set; }
    public int? C35 { get; set; }
    public int? C36 { get; set; }
}

public partial class VistaExistenciaReal
{
    public string Inv { get; set; }
    public string IdItem { get; set; }
    public string IdUnidad { get; set; }
    public string Descripcion { get; set; }
    public string IdMarca { get; set; }
    public string Departamento { get; set; }
    public int TipoItem { get; set; }
    /// <summary>
    /// Inventariar and ExistenciaReal are non-nullable bytes, but Cantidad is nullable.
    /// </summary>
    public byte Inventariar { get; set; }
    public byte ExistenciaReal { get; set; }
    public decimal? Cantidad { get; set; }
}

public partial class VistaExistenciaRealContenido
{
    public string IdItem { get; set; }
    public string Inv { get; set; }
    public string IdUnidad { get; set; }
    public string UnidadAbreviaturaMostrar { get; set; }
    public string DescripcionItemContenido { get; set; }
    public string DescripcionContenido { get; set; }
    public string IdMarca { get; set; }
    public string Departamento { get; set; }
    public int TipoItem { get; set; }
    public byte Inventariar { get; set; }
    /// <summary>
    /// Contenido, Multiplicador, ExistenciaPresentacion and DensidadLiquidaGml are non-nullable and
    /// read 0 when unset. Most of the other stock and weight figures are nullable.
    /// </summary>
    public decimal Contenido { get; set; }
    public string RotuloContenido { get; set; }
    public decimal Multiplicador { get; set; }
    public byte EsPrincipal { get; set; }
    public byte UtilizaBalanzaVenta { get; set; }
    public string ItemCapaCodigo { get; set; }
    public string IdDeposito { get; set; }
    public decimal ExistenciaPresentacion { get; set; }
    public decimal? ExistenciaUnidadesSimples { get; set; }
    public decimal? ExistenciaUnidadesSimplesEntera { get; set; }
    /// <summary>
    /// This property name starts with Existencias, in the plural, unlike its siblings, so code that
    /// finds properties by name must match it as written.
    /// </summary>
    public decimal? ExistenciasUnidadesSimplesFraccion { get; set; }
    public decimal? ExistenciaContenidoFraccionMl { get; set; }
    public decimal DensidadLiquidaGml { get; set; }
    public decimal? ExistenciaContenidoFraccionG { get; set; }
    public decimal? PesoEnvaseG { get; set; }
}

public partial class VistaExistenciaVentaComprometida
{
    /// <summary>
    /// Fields come in pairs ending in M and C. IdMm is required while IdMc is nullable, so a row
    /// can have an M side with no C side.
    /// </summary>
    public int IdMm { get; set; }
    public int? IdMc { get; set; }
    public string IdItemM { get; set; }
    public string IdItemC { get; set; }
    public string IdUnidadM { get; set; }
    public string IdUnidadC { get; set; }
    public string ItemCapaCodigoM { get; set; }
    public string ItemCapaCodigoC { get; set; }
    public string Inv { get; set; }
    public string IdDeposito { get; set; }
    public string IdDepositoAnterior { get; set; }
    public DateTime Fecha { get; set; }
    /// <summary>
    /// IdComanda and IdVenta are both nullable, so a row may carry either, both or neither.
    /// </summary>
    public int? IdComanda { get; set; }
    public int? IdVenta { get; set; }
    public int Componente { get; set; }
    public string CodigoItem { get; set; }
    public string CodigoUnidad { get; set; }
    public string CodigoCapa { get; set; }
    public decimal? Cantidad { get; set; }
}

public partial class VistaExistenciaVentaComprometidaGrupo
{
    /// <summary>
    /// Its five text fields share names and types with VistaExistenciaVentaComprometida, so rows
    /// can be matched on them. SumaCantidad is nullable, like Cantidad there.
    /// </summary>
    public string Inv { get; set; }
    public string CodigoItem { get; set; }
    public string CodigoUnidad { get; set; }
    public string IdDeposito { get; set; }
    public string CodigoCapa { get; set; }
    public decimal? SumaCantidad { get; set; }
}
