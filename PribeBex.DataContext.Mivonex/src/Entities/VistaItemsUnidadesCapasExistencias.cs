/*
 * Describes one item, unit and cost-layer combination together with its stock in one IdDeposito.
 * It carries the same unit, cost, layer, import and item properties as VistaItemsUnidadesCapas
 * except PorcentajeMerma, followed by a total Cantidad, a text description of it, and quantities
 * broken out by measure. None of these properties have behavior, and copying values between the
 * two classes by name must skip PorcentajeMerma.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class VistaItemsUnidadesCapasExistencias
{
    /// <summary>
    /// null! on IdItem and the other non-nullable strings, including IdDeposito and
    /// DescripcionCantidad, only suppresses warnings; they hold null until assigned.
    /// </summary>
    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public byte EsPrincipal { get; set; }

    public decimal Multiplicador { get; set; }

    public string Descomponer { get; set; } = null!;

    public byte DescomponerVenta { get; set; }

    public byte DescomponerSalida { get; set; }

    public byte SolicitarDescomponer { get; set; }

    public byte UtilizaBalanzaVenta { get; set; }

    public decimal? PromedioDiarioVentasSalida2 { get; set; }

    public string NombreCompletoPrincipal { get; set; } = null!;

    public string AbreviaturaPrincipal { get; set; } = null!;

    public byte MostrarPrincipal { get; set; }

    public byte MostrarEnHabladorPrincipal { get; set; }

    public decimal ImpPctArancel { get; set; }

    public decimal ImpPctNac { get; set; }

    public decimal? ExtPorcentajeSeguro { get; set; }

    public byte ExtModoCalculoFlete { get; set; }

    public decimal ExtFactorCalculoFlete { get; set; }

    public decimal? PesoEnGramos { get; set; }

    public decimal? MultiploVenta { get; set; }

    public decimal ImpPctNac2 { get; set; }

    /// <summary>
    /// This class has no PorcentajeMerma between ImpPctNac2 and Inv, unlike
    /// VistaItemsUnidadesCapas, so mapping code that reads it from there must handle its absence
    /// here.
    /// </summary>
    public string? Inv { get; set; }

    public bool Iuioculto { get; set; }

    public string? IdItemInv { get; set; }

    public string? IdUnidadInv { get; set; }

    public decimal CostoActualIui { get; set; }

    public decimal CostoAnteriorIui { get; set; }

    public decimal CostoActual { get; set; }

    public decimal CostoAnterior { get; set; }

    public decimal CostoPromedio { get; set; }

    public byte DisponibleVenta { get; set; }

    public byte DisponibleEntrada { get; set; }

    public byte DisponibleSalida { get; set; }

    public byte DisponibleTraslado { get; set; }

    public byte DisponibleAjuste { get; set; }

    public decimal? PromedioVentas { get; set; }

    public decimal? PromedioSalida { get; set; }

    public decimal? PromedioVentasSalida { get; set; }

    public DateTime? UltimoCalculo { get; set; }

    public int? DiasCalculoPromedio { get; set; }

    public decimal? ExistenciaMaxima { get; set; }

    public decimal? ExistenciaMinima { get; set; }

    public decimal? ExistenciaMinima2 { get; set; }

    public byte PrimerCostoPromedioCalculado { get; set; }

    public byte ImprimirEtiqueta { get; set; }

    public string? MonedaTransaccionIui { get; set; }

    public string? InvIuc { get; set; }

    public string? IdItemIuc { get; set; }

    public string? IdUnidadIuc { get; set; }

    public string ItemCapaCodigo { get; set; } = null!;

    public decimal CostoActualIuc { get; set; }

    public decimal CostoAnteriorIuc { get; set; }

    public byte ExtCostoModalidad { get; set; }

    public decimal? ExtCostoUnitarioFob { get; set; }

    public decimal? ExtCostoUnitarioFlete { get; set; }

    public decimal? ExtCostoUnitarioSeguro { get; set; }

    public decimal? ExtCostoUnitarioOtros { get; set; }

    public decimal? ExtCostoUnitarioCif { get; set; }

    /// <summary>
    /// Non-nullable while the other Ext cost parts are nullable, so it reads 0 when unset, never
    /// null.
    /// </summary>
    public decimal ExtCostoUnitarioDdp { get; set; }

    public decimal ImpValorAduana { get; set; }

    public decimal ImpMontoArancel { get; set; }

    public decimal ImpMontoNac { get; set; }

    public decimal ImpComisiones { get; set; }

    public decimal ImpMontoNac2 { get; set; }

    public decimal ImpOtrosGastos { get; set; }

    /// <summary>
    /// CapaFecha defaults to DateTime.MinValue; CapaVence is nullable, and lifted comparisons
    /// against a null CapaVence are false.
    /// </summary>
    public DateTime CapaFecha { get; set; }

    public DateTime? CapaVence { get; set; }

    public string? CapaBarcode { get; set; }

    public decimal? CapaExistenciaInicial { get; set; }

    public string CostoMonedaIuc { get; set; } = null!;

    public decimal CostoTasaDeCambioIuc { get; set; }

    public decimal CostoTasaDeCambioAduanaIuc { get; set; }

    public string? UltimoProveedorCapa { get; set; }

    public DateTime? UltimaEntradaCapa { get; set; }

    public string? MonedaTransaccionIuc { get; set; }

    public string? UnidadNombreCompletoMostrar { get; set; }

    public string? UnidadAbreviaturaMostrar { get; set; }

    public decimal? IuccostoActualResultanteDdpmonedaLocal { get; set; }

    public decimal IuccostoActualInventario { get; set; }

    public string? IuccostoActualInventarioMoneda { get; set; }

    public string? DescripcionI { get; set; }

    public string? Descripcion2I { get; set; }

    public string? IdMarcaI { get; set; }

    public string? IdDepartamentoI { get; set; }

    public byte ExentoI { get; set; }

    public int ClaseIi { get; set; }

    public byte ActivoI { get; set; }

    public int TipoItemI { get; set; }

    public byte OrigenItemI { get; set; }

    public byte RequiereSerialesI { get; set; }

    public byte InventariarI { get; set; }

    public bool CostoMonedaExtranjeraI { get; set; }

    public byte OcultoI { get; set; }

    public bool? PorcentajeCapdefinidoEnItem { get; set; }

    public decimal? PorcentajeCapefectivo { get; set; }

    public int ModoCalculoPorcentajeCapefectivo { get; set; }

    /// <summary>
    /// Cantidad is a non-nullable decimal that reads 0 when unset, unlike the nullable per-measure
    /// quantities below.
    /// </summary>
    public decimal Cantidad { get; set; }

    public string IdDeposito { get; set; } = null!;

    public string? Puesto { get; set; }

    public string DescripcionCantidad { get; set; } = null!;

    /// <summary>
    /// Each Cantidad* figure is nullable, so summing them gives null if any is null. For example,
    /// CantidadPiezas 3 plus a null CantidadKilos yields null. Use ?? 0 on each before adding.
    /// </summary>
    public decimal? CantidadPiezas { get; set; }

    public decimal? CantidadKilos { get; set; }

    public decimal? CantidadFraccionado { get; set; }

    public decimal? CantidadMetrosCuadrados { get; set; }

    public decimal? CantidadMetrosCubicos { get; set; }

    public decimal? CantidadLibras { get; set; }

    /// <summary>
    /// Also nullable; check HasValue before reading .Value, which throws InvalidOperationException
    /// when null.
    /// </summary>
    public decimal? CantidadValorFacial { get; set; }
}
