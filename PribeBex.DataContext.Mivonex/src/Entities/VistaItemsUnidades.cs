/*
 * Describes one item in one unit (IdItem plus IdUnidad) in a flat object with no behavior. It
 * combines unit settings, display names, import percentages, several cost figures, availability
 * flags, sales averages, stock limits, and the Iui cost fields with their currency and exchange
 * rate. Many flags are bytes rather than bools, and many figures are nullable, so readers must
 * handle 0 to 255 values and null explicitly.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class VistaItemsUnidades
{
    /// <summary>
    /// The null! initializers here and on Descomponer, NombreCompletoPrincipal and
    /// AbreviaturaPrincipal only quiet the compiler; each holds null until assigned.
    /// </summary>
    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    /// <summary>
    /// A byte, not a bool, so any value from 0 to 255 fits, and a test such as EsPrincipal == 1
    /// differs from EsPrincipal != 0 for other values.
    /// </summary>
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

    public string? Inv { get; set; }

    public bool Iuioculto { get; set; }

    public string? IdItemInv { get; set; }

    public string? IdUnidadInv { get; set; }

    /// <summary>
    /// These cost properties are non-nullable decimals, so an unset one reads as 0 rather than
    /// null.
    /// </summary>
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

    public byte IuiextCostoModalidad { get; set; }

    /// <summary>
    /// The Iuiext cost components are all nullable, so adding them yields null if any one is null.
    /// For example, Fob 10 plus a null Flete gives null.
    /// </summary>
    public decimal? IuiextCostoUnitarioFob { get; set; }

    public decimal? IuiextCostoUnitarioFlete { get; set; }

    public decimal? IuiextCostoUnitarioSeguro { get; set; }

    public decimal? IuiextCostoUnitarioOtros { get; set; }

    public decimal? IuiextCostoUnitarioCif { get; set; }

    public decimal? IuiextCostoUnitarioDdp { get; set; }

    public string? IuicostoMoneda { get; set; }

    /// <summary>
    /// Non-nullable and 0 when unset; dividing a decimal by it then throws, while the nullable
    /// IuicostoMoneda may be null at the same time.
    /// </summary>
    public decimal IuicostoTasaDeCambio { get; set; }

    public decimal PorcentajeMerma { get; set; }

    public string? UnidadNombreCompletoMostrar { get; set; }

    public string? UnidadAbreviaturaMostrar { get; set; }

    /// <summary>
    /// Nullable while IuicostoActualInventario is also nullable, so both need a null check before
    /// use.
    /// </summary>
    public decimal? IuicostoActualResultanteDdpmonedaLocal { get; set; }

    public decimal? IuicostoActualInventario { get; set; }

    public string? IuicostoActualInventarioMoneda { get; set; }
}
