/*
 * Carries one flat row that puts item-unit settings, inventory costs and averages, cost-layer
 * values, item attributes and per-unit quantities side by side, with no behavior of its own.
 * Column groups are told apart by suffixes such as Iui, Iuc and I, so one kind of value can appear
 * several times, as CostoActual, CostoActualIui and CostoActualIuc do; read each copy by its
 * suffix and do not assume they match. Every member is a public read-write auto-property, so
 * nothing here checks or links values.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaItemsUnidadesCapasUbicarPrecio
    {
        /// <summary>
        /// The null! initializer only silences the compiler's nullable warning; a new instance
        /// still holds null here until something assigns it, so code that builds rows by hand must
        /// set every string marked this way.
        /// </summary>
        public string IdItem { get; set; } = null!;
        public string IdUnidad { get; set; } = null!;
        /// <summary>
        /// Like the other byte members, this is a number rather than a bool, so test it against a
        /// value; the only boolean members are Iuioculto, CostoMonedaExtranjeraI and the nullable
        /// PorcentajeCapdefinidoEnItem.
        /// </summary>
        public byte EsPrincipal { get; set; }
        public decimal Multiplicador { get; set; }
        public string Descomponer { get; set; } = null!;
        public byte DescomponerVenta { get; set; }
        public byte DescomponerSalida { get; set; }
        public byte SolicitarDescomponer { get; set; }
        public byte UtilizaBalanzaVenta { get; set; }
        /// <summary>
        /// Nullable decimals such as this one may come back empty, so arithmetic on them must
        /// handle null first, unlike the non-nullable costs further down.
        /// </summary>
        public decimal? PromedioDiarioVentasSalida2 { get; set; }
        public string? NombreCompletoPrincipal { get; set; }
        public string? AbreviaturaPrincipal { get; set; }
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
        public string Inv { get; set; } = null!;
        public bool Iuioculto { get; set; }
        /// <summary>
        /// IdItemInv and IdUnidadInv are separate strings from IdItem and IdUnidad; nothing in this
        /// class ties them to the same values.
        /// </summary>
        public string IdItemInv { get; set; } = null!;
        public string IdUnidadInv { get; set; } = null!;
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
        /// <summary>
        /// IdItemIuc, IdUnidadIuc and ItemCapaCodigo are all non-nullable, while InvIuc just above
        /// them is nullable.
        /// </summary>
        public string IdItemIuc { get; set; } = null!;
        public string IdUnidadIuc { get; set; } = null!;
        public string ItemCapaCodigo { get; set; } = null!;
        public decimal CostoActualIuc { get; set; }
        public decimal CostoAnteriorIuc { get; set; }
        public byte ExtCostoModalidad { get; set; }
        public decimal? ExtCostoUnitarioFob { get; set; }
        public decimal? ExtCostoUnitarioFlete { get; set; }
        public decimal? ExtCostoUnitarioSeguro { get; set; }
        public decimal? ExtCostoUnitarioOtros { get; set; }
        public decimal? ExtCostoUnitarioCif { get; set; }
        public decimal ExtCostoUnitarioDdp { get; set; }
        public decimal ImpValorAduana { get; set; }
        public decimal ImpMontoArancel { get; set; }
        public decimal ImpMontoNac { get; set; }
        public decimal ImpComisiones { get; set; }
        public decimal ImpMontoNac2 { get; set; }
        public decimal ImpOtrosGastos { get; set; }
        /// <summary>
        /// CapaFecha is a plain DateTime and always holds a value, whereas CapaVence and
        /// UltimaEntradaCapa are nullable.
        /// </summary>
        public DateTime CapaFecha { get; set; }
        public DateTime? CapaVence { get; set; }
        public string? CapaBarcode { get; set; }
        public decimal? CapaExistenciaInicial { get; set; }
        public string? CostoMonedaIuc { get; set; }
        public decimal CostoTasaDeCambioIuc { get; set; }
        public decimal CostoTasaDeCambioAduanaIuc { get; set; }
        public string? UltimoProveedorCapa { get; set; }
        public DateTime? UltimaEntradaCapa { get; set; }
        public string? MonedaTransaccionIuc { get; set; }
        public string? UnidadNombreCompletoMostrar { get; set; }
        public string? UnidadAbreviaturaMostrar { get; set; }
        /// <summary>
        /// IuccostoActualResultanteDdpmonedaLocal is nullable but IuccostoActualInventario is not,
        /// so an absent value shows as null in the first and as a stored number in the second.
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
        public bool CostoMonedaExtranjeraI { get; set; }
        public byte OcultoI { get; set; }
        public bool? PorcentajeCapdefinidoEnItem { get; set; }
        public decimal? PorcentajeCapefectivo { get; set; }
        public int ModoCalculoPorcentajeCapefectivo { get; set; }
        /// <summary>
        /// Each quantity column is a separate nullable decimal, so a row may fill some and leave
        /// others null; none is derived from another here.
        /// </summary>
        public decimal? Cantidad { get; set; }
        public decimal? CantidadPiezas { get; set; }
        public decimal? CantidadKilos { get; set; }
        public decimal? CantidadFraccionado { get; set; }
        public decimal? CantidadMetrosCuadrados { get; set; }
        public decimal? CantidadMetrosCubicos { get; set; }
        public decimal? CantidadLibras { get; set; }
        public decimal? CantidadValorFacial { get; set; }
    }
}
