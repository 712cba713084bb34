namespace PribeBex.DataContext.Mivonex.Entities;

public partial class VistaItemsUnidadesCapas
{
    /// <summary>
    /// null! here and on every non-nullable string in this class silences warnings only; the value
    /// stays null until assigned.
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
    /// In VistaItemsUnidades this property sits after ImpPctNac2-adjacent fields too; member order
    /// has no effect on access by name.
    /// </summary>
    public decimal PorcentajeMerma { get; set; }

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

    /// <summary>
    /// Fob, Flete, Seguro, Otros and Cif are nullable, but ExtCostoUnitarioDdp below is not. A sum
    /// of the nullable parts can therefore be null while Ddp reads 0 or a value.
    /// </summary>
    public decimal? ExtCostoUnitarioFob { get; set; }

    public decimal? ExtCostoUnitarioFlete { get; set; }

    public decimal? ExtCostoUnitarioSeguro { get; set; }

    public decimal? ExtCostoUnitarioOtros { get; set; }

    public decimal? ExtCostoUnitarioCif { get; set; }

    public decimal ExtCostoUnitarioDdp { get; set; }

    /// <summary>
    /// The Imp amounts are non-nullable and read 0 when unset, unlike the Ext components above.
    /// </summary>
    public decimal ImpValorAduana { get; set; }

    public decimal ImpMontoArancel { get; set; }

    public decimal ImpMontoNac { get; set; }

    public decimal ImpComisiones { get; set; }

    public decimal ImpMontoNac2 { get; set; }

    public decimal ImpOtrosGastos { get; set; }

    /// <summary>
    /// CapaFecha always has a value, DateTime.MinValue if unset, while CapaVence may be null. A
    /// comparison such as CapaVence &lt; DateTime.Today is false when it is null.
    /// </summary>
    public DateTime CapaFecha { get; set; }

    public DateTime? CapaVence { get; set; }

    public string? CapaBarcode { get; set; }

    public decimal? CapaExistenciaInicial { get; set; }

    public string CostoMonedaIuc { get; set; } = null!;

    /// <summary>
    /// Both exchange rates are non-nullable decimals that default to 0; decimal division by 0
    /// throws DivideByZeroException.
    /// </summary>
    public decimal CostoTasaDeCambioIuc { get; set; }

    public decimal CostoTasaDeCambioAduanaIuc { get; set; }

    public string? UltimoProveedorCapa { get; set; }

    public DateTime? UltimaEntradaCapa { get; set; }

    public string? MonedaTransaccionIuc { get; set; }

    public string? UnidadNombreCompletoMostrar { get; set; }

    public string? UnidadAbreviaturaMostrar { get; set; }

    /// <summary>
    /// The resulting DDP cost is nullable while IuccostoActualInventario is not, so only the former
    /// needs a null check.
    /// </summary>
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

    /// <summary>
    /// Unlike the byte flags around it, this is a real bool; compare the byte flags numerically.
    /// </summary>
    public bool CostoMonedaExtranjeraI { get; set; }

    public byte OcultoI { get; set; }

    /// <summary>
    /// A bool? needs == true (or ?? false) in a condition; a plain if on it does not compile.
    /// </summary>
    public bool? PorcentajeCapdefinidoEnItem { get; set; }

    /// <summary>
    /// Nullable, while ModoCalculoPorcentajeCapefectivo is a non-nullable int that reads 0 when
    /// unset.
    /// </summary>
    public decimal? PorcentajeCapefectivo { get; set; }

    public int ModoCalculoPorcentajeCapefectivo { get; set; }
}
