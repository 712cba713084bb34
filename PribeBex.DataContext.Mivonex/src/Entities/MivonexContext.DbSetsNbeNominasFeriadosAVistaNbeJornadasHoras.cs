/*
 * Declares one part of the partial Entity Framework Core context MivonexContext, with one DbSet
 * property per entity type from NbeNominasFeriados through VistaNbeJornadasHoras. EF Core finds
 * these DbSet properties when it builds the model, so each listed type becomes part of the
 * context's model. The base DbContext assigns a set instance to each property at construction,
 * because every property has a public setter. Callers query through a set with LINQ, which runs
 * against the database only when the query is enumerated. Callers stage changes with Add, Update
 * or Remove, which are written only when SaveChanges is called on the same context instance, so
 * all these sets share that context's change tracker.
 */
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MivonexContext : DbContext
{
    /// <summary>
    /// Each set is virtual, so a derived context or a mocking library in tests can override it. The
    /// public setter lets the base DbContext fill the property when the context is created, so
    /// reading it right after construction returns a usable set rather than null, unless caller
    /// code later assigns null to it.
    /// </summary>
    public virtual DbSet<NbeNominasFeriados> NbeNominasFeriados { get; set; }

    /// <summary>
    /// NbeNominasPagosElectronicos and NbeNominasPagosElectronicosDetalle are separate sets.
    /// Loading rows from one does not load related rows from the other unless a navigation between
    /// the types exists and the query asks for it, for example with Include.
    /// </summary>
    public virtual DbSet<NbeNominasPagosElectronicos> NbeNominasPagosElectronicos { get; set; }

    public virtual DbSet<NbeNominasPagosElectronicosDetalle> NbeNominasPagosElectronicosDetalle { get; set; }

    /// <summary>
    /// Calling Find(key) on NbeNominasPersonal first looks in this context's change tracker and
    /// returns the tracked instance without a database round trip. Only when the key is not tracked
    /// does it query the database, and it returns null when no row matches.
    /// </summary>
    public virtual DbSet<NbeNominasPersonal> NbeNominasPersonal { get; set; }

    public virtual DbSet<NbeNominasPersonalCompras> NbeNominasPersonalCompras { get; set; }

    public virtual DbSet<NbeNominasPersonalConceptosPersonalizadosValores> NbeNominasPersonalConceptosPersonalizadosValores { get; set; }

    public virtual DbSet<NbeNominasPersonalDetalle> NbeNominasPersonalDetalle { get; set; }

    public virtual DbSet<NbeNominasPersonalJornadas> NbeNominasPersonalJornadas { get; set; }

    public virtual DbSet<NbeServiciosPagoNomina> NbeServiciosPagoNomina { get; set; }

    public virtual DbSet<NbeServiciosPagoNominaEmisores> NbeServiciosPagoNominaEmisores { get; set; }

    public virtual DbSet<NbeTurnos> NbeTurnos { get; set; }

    public virtual DbSet<NbeTurnosPersonal> NbeTurnosPersonal { get; set; }

    public virtual DbSet<NbeVacaciones> NbeVacaciones { get; set; }

    /// <summary>
    /// If two OperacionBancos instances with the same non-default key value are added or attached
    /// to one context, the change tracker throws InvalidOperationException at the second call,
    /// before anything reaches the database.
    /// </summary>
    public virtual DbSet<OperacionBancos> OperacionBancos { get; set; }

    public virtual DbSet<OperacionCaja> OperacionCaja { get; set; }

    public virtual DbSet<OrdenDePago> OrdenDePago { get; set; }

    public virtual DbSet<OrdenDePagoCamposDocumentos> OrdenDePagoCamposDocumentos { get; set; }

    public virtual DbSet<OrdenDePagoConcepto> OrdenDePagoConcepto { get; set; }

    public virtual DbSet<OrdenServicios> OrdenServicios { get; set; }

    public virtual DbSet<OrdenServiciosDetalle> OrdenServiciosDetalle { get; set; }

    public virtual DbSet<OrdenServiciosDetalleAnotaciones> OrdenServiciosDetalleAnotaciones { get; set; }

    public virtual DbSet<OrdenServiciosDetalleCuotas> OrdenServiciosDetalleCuotas { get; set; }

    public virtual DbSet<OrdenServiciosDetalleInstalaciones> OrdenServiciosDetalleInstalaciones { get; set; }

    public virtual DbSet<OrdenServiciosDetalleInsumos> OrdenServiciosDetalleInsumos { get; set; }

    public virtual DbSet<OrdenServiciosDetallePersonal> OrdenServiciosDetallePersonal { get; set; }

    public virtual DbSet<OrdenServiciosEventos> OrdenServiciosEventos { get; set; }

    public virtual DbSet<OrdenServiciosPresupuesto> OrdenServiciosPresupuesto { get; set; }

    public virtual DbSet<OrdenServiciosStatus> OrdenServiciosStatus { get; set; }

    public virtual DbSet<OrdenServiciosStatusHistorial> OrdenServiciosStatusHistorial { get; set; }

    public virtual DbSet<OrigenImagenes> OrigenImagenes { get; set; }

    public virtual DbSet<OrigenMovimientoCuenta> OrigenMovimientoCuenta { get; set; }

    public virtual DbSet<PagoInsumosServicios> PagoInsumosServicios { get; set; }

    public virtual DbSet<PagosComisiones> PagosComisiones { get; set; }

    public virtual DbSet<PagosCuenta> PagosCuenta { get; set; }

    public virtual DbSet<PagosCuentaDetalle> PagosCuentaDetalle { get; set; }

    public virtual DbSet<PagosCuentaRetenciones> PagosCuentaRetenciones { get; set; }

    public virtual DbSet<PagosImpuestos> PagosImpuestos { get; set; }

    public virtual DbSet<Pantallas> Pantallas { get; set; }

    /// <summary>
    /// Calling Update with an untracked PeriodosContables instance attaches it and marks every
    /// property as modified, so SaveChanges writes all of its columns. Changing properties on an
    /// instance returned by a tracked query writes only the changed columns.
    /// </summary>
    public virtual DbSet<PeriodosContables> PeriodosContables { get; set; }

    public virtual DbSet<PeriodosContablesEnlacesCuentas> PeriodosContablesEnlacesCuentas { get; set; }

    public virtual DbSet<PeriodosContablesMeses> PeriodosContablesMeses { get; set; }

    public virtual DbSet<Permisos> Permisos { get; set; }

    public virtual DbSet<PermisosRemotos> PermisosRemotos { get; set; }

    public virtual DbSet<PermisosTemp> PermisosTemp { get; set; }

    /// <summary>
    /// Queries through Personal are tracked by default, so the context's change tracker holds the
    /// returned entities. A second query that returns the same row therefore yields the same
    /// instance. Adding AsNoTracking to a query skips tracking for read-only use.
    /// </summary>
    public virtual DbSet<Personal> Personal { get; set; }

    public virtual DbSet<PersonalCompaniaSede> PersonalCompaniaSede { get; set; }

    public virtual DbSet<PersonalCompaniaSedeComisionesCobranzasDias> PersonalCompaniaSedeComisionesCobranzasDias { get; set; }

    public virtual DbSet<PersonalZonas> PersonalZonas { get; set; }

    public virtual DbSet<PlanesDeCuenta> PlanesDeCuenta { get; set; }

    public virtual DbSet<PlanesDeCuentaDetalle> PlanesDeCuentaDetalle { get; set; }

    public virtual DbSet<PlantillasDocumentos> PlantillasDocumentos { get; set; }

    public virtual DbSet<PlantillasDocumentosForm> PlantillasDocumentosForm { get; set; }

    public virtual DbSet<PlantillasDocumentosFormCampos> PlantillasDocumentosFormCampos { get; set; }

    public virtual DbSet<PlantillasImpresion> PlantillasImpresion { get; set; }

    public virtual DbSet<PlantillasItemsPedidos> PlantillasItemsPedidos { get; set; }

    public virtual DbSet<PlantillasItemsPedidosRenglones> PlantillasItemsPedidosRenglones { get; set; }

    public virtual DbSet<Pos03Botones> Pos03Botones { get; set; }

    public virtual DbSet<Pos03BotonesRelacionados> Pos03BotonesRelacionados { get; set; }

    public virtual DbSet<Pos03BotonesTags> Pos03BotonesTags { get; set; }

    public virtual DbSet<Pos03Ocultos> Pos03Ocultos { get; set; }

    public virtual DbSet<PosVirtualCanales> PosVirtualCanales { get; set; }

    public virtual DbSet<PosVirtualConfiguracionPlataforma> PosVirtualConfiguracionPlataforma { get; set; }

    public virtual DbSet<PosVirtualConfiguracionPlataformaPuntoDePago> PosVirtualConfiguracionPlataformaPuntoDePago { get; set; }

    public virtual DbSet<PosVirtualOperaciones> PosVirtualOperaciones { get; set; }

    public virtual DbSet<PosVirtualPuntoDePago> PosVirtualPuntoDePago { get; set; }

    /// <summary>
    /// Posvirtual and PosVirtualPuntoDePago are distinct sets of distinct types despite the similar
    /// names. C# is case-sensitive, so code must use the exact casing shown here.
    /// </summary>
    public virtual DbSet<Posvirtual> Posvirtual { get; set; }

    public virtual DbSet<PosvirtualVouchers> PosvirtualVouchers { get; set; }

    public virtual DbSet<PreAsientosContables> PreAsientosContables { get; set; }

    public virtual DbSet<PreAsientosContablesDetalle> PreAsientosContablesDetalle { get; set; }

    public virtual DbSet<PreAsientosContablesDetalleAsientos> PreAsientosContablesDetalleAsientos { get; set; }

    public virtual DbSet<PreAsientosContablesEnlaces> PreAsientosContablesEnlaces { get; set; }

    /// <summary>
    /// Queries over Precios compose. Chaining Where, OrderBy and Select on the set builds one
    /// expression, and EF Core translates it into a single SQL statement when the result is
    /// enumerated, for example by ToList or First.
    /// </summary>
    public virtual DbSet<Precios> Precios { get; set; }

    public virtual DbSet<PreciosCantidad> PreciosCantidad { get; set; }

    public virtual DbSet<PreciosDescuentoVolumen> PreciosDescuentoVolumen { get; set; }

    public virtual DbSet<PreciosHablador> PreciosHablador { get; set; }

    public virtual DbSet<PreciosHistorico> PreciosHistorico { get; set; }

    public virtual DbSet<Proveedores> Proveedores { get; set; }

    public virtual DbSet<ProveedoresItem> ProveedoresItem { get; set; }

    public virtual DbSet<Puntos> Puntos { get; set; }

    public virtual DbSet<PuntosDePago> PuntosDePago { get; set; }

    public virtual DbSet<PuntosSesiones> PuntosSesiones { get; set; }

    public virtual DbSet<PuntosTags> PuntosTags { get; set; }

    public virtual DbSet<PuntosUsuarioDnn> PuntosUsuarioDnn { get; set; }

    public virtual DbSet<RazonesQuitarRenglonVenta> RazonesQuitarRenglonVenta { get; set; }

    public virtual DbSet<RecargasNovared> RecargasNovared { get; set; }

    public virtual DbSet<RecargasNovaredCredenciales> RecargasNovaredCredenciales { get; set; }

    public virtual DbSet<RecargasNovaredCredencialesPos> RecargasNovaredCredencialesPos { get; set; }

    public virtual DbSet<RecargasNovaredLote> RecargasNovaredLote { get; set; }

    public virtual DbSet<RecordatorioFidelizacion> RecordatorioFidelizacion { get; set; }

    public virtual DbSet<RenglonesQuitadosVenta> RenglonesQuitadosVenta { get; set; }

    public virtual DbSet<RolesServicio> RolesServicio { get; set; }

    public virtual DbSet<RolesServicioPersonal> RolesServicioPersonal { get; set; }

    /// <summary>
    /// The RptTemporal sets are declared like every other set here. SaveChanges writes rows added
    /// through them, and those rows remain until they are removed with Remove or RemoveRange
    /// followed by another SaveChanges. This declaration does nothing to clear them.
    /// </summary>
    public virtual DbSet<RptTemporalCantidadItems> RptTemporalCantidadItems { get; set; }

    public virtual DbSet<RptTemporalCompanias> RptTemporalCompanias { get; set; }

    public virtual DbSet<RptTemporalDisponibilidadServicio> RptTemporalDisponibilidadServicio { get; set; }

    public virtual DbSet<RptTemporalEtiquetas> RptTemporalEtiquetas { get; set; }

    public virtual DbSet<RptTemporalGuids> RptTemporalGuids { get; set; }

    public virtual DbSet<RptTemporalPrecios> RptTemporalPrecios { get; set; }

    public virtual DbSet<RptTemporalResumenKardexInv> RptTemporalResumenKardexInv { get; set; }

    public virtual DbSet<RptTemporalResumenKardexInventario> RptTemporalResumenKardexInventario { get; set; }

    public virtual DbSet<RptTemporalSeriales> RptTemporalSeriales { get; set; }

    public virtual DbSet<RptTemporalSerialesCategorias> RptTemporalSerialesCategorias { get; set; }

    public virtual DbSet<RptTemporalSerialesMostrar> RptTemporalSerialesMostrar { get; set; }

    public virtual DbSet<RptTemporalTablaPrecios> RptTemporalTablaPrecios { get; set; }

    public virtual DbSet<RptTemporalTextoPlano> RptTemporalTextoPlano { get; set; }

    public virtual DbSet<RptTemporalVentasBiblioteca> RptTemporalVentasBiblioteca { get; set; }

    public virtual DbSet<RutasVenta> RutasVenta { get; set; }

    public virtual DbSet<RutasVentaParroquias> RutasVentaParroquias { get; set; }

    public virtual DbSet<SaldosClientes> SaldosClientes { get; set; }

    public virtual DbSet<SaldosInicialesPeriodo> SaldosInicialesPeriodo { get; set; }

    public virtual DbSet<SaldosPersonal> SaldosPersonal { get; set; }

    public virtual DbSet<SaldosProveedores> SaldosProveedores { get; set; }

    public virtual DbSet<SalidaBotones> SalidaBotones { get; set; }

    public virtual DbSet<SalidaBotonesTags> SalidaBotonesTags { get; set; }

    public virtual DbSet<SegmentosComprobantesContables> SegmentosComprobantesContables { get; set; }

    public virtual DbSet<SerialesComplementarios> SerialesComplementarios { get; set; }

    public virtual DbSet<SerialesGuardados> SerialesGuardados { get; set; }

    /// <summary>
    /// SerialesGuardados and SerialesGuardados2 have different entity types, so each set reads and
    /// writes only its own type's mapping, and an instance of one type cannot be added through the
    /// other set.
    /// </summary>
    public virtual DbSet<SerialesGuardados2> SerialesGuardados2 { get; set; }

    public virtual DbSet<ServiciosAvisosSms> ServiciosAvisosSms { get; set; }

    public virtual DbSet<ServiciosHistorias> ServiciosHistorias { get; set; }

    public virtual DbSet<SesionesIm> SesionesIm { get; set; }

    public virtual DbSet<SesionesImTiposAlertas> SesionesImTiposAlertas { get; set; }

    public virtual DbSet<SubFichas> SubFichas { get; set; }

    public virtual DbSet<SubTipoHechoEconomico> SubTipoHechoEconomico { get; set; }

    public virtual DbSet<TablaComisiones> TablaComisiones { get; set; }

    public virtual DbSet<TablaComisionesDepartamentos> TablaComisionesDepartamentos { get; set; }

    public virtual DbSet<TablaComisionesPagos> TablaComisionesPagos { get; set; }

    public virtual DbSet<TablaComisionesPrecios> TablaComisionesPrecios { get; set; }

    public virtual DbSet<TablaComisionesRangos> TablaComisionesRangos { get; set; }

    public virtual DbSet<TablaIalclasificacion> TablaIalclasificacion { get; set; }

    public virtual DbSet<TablaRetenciones> TablaRetenciones { get; set; }

    public virtual DbSet<TablaRetencionesDetalle> TablaRetencionesDetalle { get; set; }

    public virtual DbSet<TablaRetencionesDetalleTarifas> TablaRetencionesDetalleTarifas { get; set; }

    public virtual DbSet<TablaRetencionesDetalleTarifasDetalle> TablaRetencionesDetalleTarifasDetalle { get; set; }

    public virtual DbSet<TablaValoresLey> TablaValoresLey { get; set; }

    public virtual DbSet<Tablas> Tablas { get; set; }

    public virtual DbSet<Tags> Tags { get; set; }

    public virtual DbSet<TarjetasDeCredito> TarjetasDeCredito { get; set; }

    /// <summary>
    /// If SaveChanges fails, for example with a DbUpdateException from a constraint violation, the
    /// changes staged across all these sets stay in the tracker in their pending states. Calling
    /// SaveChanges again on the same context resends them, so a caller that gives up should discard
    /// the context or reset the failing entries.
    /// </summary>
    public virtual DbSet<TasasDeCambio> TasasDeCambio { get; set; }

    public virtual DbSet<TipoBonificacionPersonal> TipoBonificacionPersonal { get; set; }

    public virtual DbSet<TipoHechoEconomico> TipoHechoEconomico { get; set; }

    public virtual DbSet<TiposAsientosContables> TiposAsientosContables { get; set; }

    public virtual DbSet<TiposCamposForm> TiposCamposForm { get; set; }

    public virtual DbSet<TiposComisiones> TiposComisiones { get; set; }

    public virtual DbSet<TiposCuentasContables> TiposCuentasContables { get; set; }

    public virtual DbSet<TiposCuentasContablesInformes> TiposCuentasContablesInformes { get; set; }

    public virtual DbSet<TiposDespachoModalidad> TiposDespachoModalidad { get; set; }

    public virtual DbSet<TiposDocumentosFiscales> TiposDocumentosFiscales { get; set; }

    public virtual DbSet<TiposEstadoEmpaque> TiposEstadoEmpaque { get; set; }

    public virtual DbSet<TiposEventos> TiposEventos { get; set; }

    public virtual DbSet<TiposIntervaloFinanciamiento> TiposIntervaloFinanciamiento { get; set; }

    public virtual DbSet<TiposLineas> TiposLineas { get; set; }

    public virtual DbSet<TiposMateriaPrima> TiposMateriaPrima { get; set; }

    public virtual DbSet<TiposMotivosAjuste> TiposMotivosAjuste { get; set; }

    public virtual DbSet<TiposMovimientoInventario> TiposMovimientoInventario { get; set; }

    public virtual DbSet<TiposRelacionesEntreItems> TiposRelacionesEntreItems { get; set; }

    public virtual DbSet<TiposResponsabilidades> TiposResponsabilidades { get; set; }

    public virtual DbSet<TiposRetenciones> TiposRetenciones { get; set; }

    public virtual DbSet<TiposTransporteVehiculos> TiposTransporteVehiculos { get; set; }

    public virtual DbSet<TokenArchivos> TokenArchivos { get; set; }

    public virtual DbSet<Tokens> Tokens { get; set; }

    public virtual DbSet<Traducciones> Traducciones { get; set; }

    public virtual DbSet<TransformacionesMateriaPrima> TransformacionesMateriaPrima { get; set; }

    public virtual DbSet<TransporteVehiculos> TransporteVehiculos { get; set; }

    public virtual DbSet<TransporteVehiculosConductores> TransporteVehiculosConductores { get; set; }

    public virtual DbSet<TrasladoMercancia> TrasladoMercancia { get; set; }

    public virtual DbSet<TsDetalleArbol> TsDetalleArbol { get; set; }

    public virtual DbSet<Ubicaciones> Ubicaciones { get; set; }

    public virtual DbSet<Unidades> Unidades { get; set; }

    /// <summary>
    /// A context instance, and so every set on it, must not be used by two operations at once.
    /// Starting a second asynchronous query on the same context before the first has completed
    /// throws InvalidOperationException.
    /// </summary>
    public virtual DbSet<Usuarios> Usuarios { get; set; }

    public virtual DbSet<UsuariosDepositos> UsuariosDepositos { get; set; }

    public virtual DbSet<Valores> Valores { get; set; }

    public virtual DbSet<ValoresCompaniaSede> ValoresCompaniaSede { get; set; }

    public virtual DbSet<ValoresEstaciones> ValoresEstaciones { get; set; }

    public virtual DbSet<VariantesVenta> VariantesVenta { get; set; }

    public virtual DbSet<VariantesVentaDetalles> VariantesVentaDetalles { get; set; }

    public virtual DbSet<Vehiculos> Vehiculos { get; set; }

    public virtual DbSet<VentaRelacionadaMotivo> VentaRelacionadaMotivo { get; set; }

    /// <summary>
    /// Calling Remove on Ventas marks a tracked entity as Deleted, and the row is deleted only when
    /// SaveChanges runs. Whether dependent rows are deleted as well depends on the delete behavior
    /// configured for their relationships, not on this property.
    /// </summary>
    public virtual DbSet<Ventas> Ventas { get; set; }

    public virtual DbSet<VentasApv> VentasApv { get; set; }

    public virtual DbSet<VentasClienteOcasional> VentasClienteOcasional { get; set; }

    public virtual DbSet<VentasImpuestos> VentasImpuestos { get; set; }

    public virtual DbSet<VentasMesa> VentasMesa { get; set; }

    public virtual DbSet<VentasMetas> VentasMetas { get; set; }

    public virtual DbSet<VentasMovimientosMesas> VentasMovimientosMesas { get; set; }

    public virtual DbSet<VentasRazonDescuentosAplicados> VentasRazonDescuentosAplicados { get; set; }

    public virtual DbSet<VentasRelacionadas> VentasRelacionadas { get; set; }

    public virtual DbSet<VentasSiniestro> VentasSiniestro { get; set; }

    public virtual DbSet<VentasTokens> VentasTokens { get; set; }

    /// <summary>
    /// The Vista sets are declared the same way as the others. Whether their types are mapped as
    /// keyless or read-only is decided by model configuration, not by these properties. A keyless
    /// type's set supports queries but not Find or change tracking.
    /// </summary>
    public virtual DbSet<VistaCierreDeCaja> VistaCierreDeCaja { get; set; }

    public virtual DbSet<VistaCobranzaComisionMc> VistaCobranzaComisionMc { get; set; }

    public virtual DbSet<VistaEstadiasGastosAnno> VistaEstadiasGastosAnno { get; set; }

    public virtual DbSet<VistaEstadiasGastosAnnoMes> VistaEstadiasGastosAnnoMes { get; set; }

    public virtual DbSet<VistaExistenciaConsolidada> VistaExistenciaConsolidada { get; set; }

    public virtual DbSet<VistaExistenciaConsolidadaCapas> VistaExistenciaConsolidadaCapas { get; set; }

    public virtual DbSet<VistaExistenciaReal> VistaExistenciaReal { get; set; }

    public virtual DbSet<VistaExistenciaRealContenido> VistaExistenciaRealContenido { get; set; }

    public virtual DbSet<VistaExistenciaVentaComprometida> VistaExistenciaVentaComprometida { get; set; }

    public virtual DbSet<VistaExistenciaVentaComprometidaGrupo> VistaExistenciaVentaComprometidaGrupo { get; set; }

    public virtual DbSet<VistaFinanciamientosCuotas> VistaFinanciamientosCuotas { get; set; }

    public virtual DbSet<VistaHorarios> VistaHorarios { get; set; }

    public virtual DbSet<VistaItemDescripcion> VistaItemDescripcion { get; set; }

    public virtual DbSet<VistaItemsPrecios> VistaItemsPrecios { get; set; }

    public virtual DbSet<VistaItemsUnidades> VistaItemsUnidades { get; set; }

    public virtual DbSet<VistaItemsUnidadesCapas> VistaItemsUnidadesCapas { get; set; }

    public virtual DbSet<VistaItemsUnidadesCapasExistencias> VistaItemsUnidadesCapasExistencias { get; set; }

    public virtual DbSet<VistaItemsUnidadesCapasUbicarPrecio> VistaItemsUnidadesCapasUbicarPrecio { get; set; }

    public virtual DbSet<VistaListasDePreciosVigentes> VistaListasDePreciosVigentes { get; set; }

    public virtual DbSet<VistaMc> VistaMc { get; set; }

    public virtual DbSet<VistaMcpendientes> VistaMcpendientes { get; set; }

    public virtual DbSet<VistaMcsaldado> VistaMcsaldado { get; set; }

    /// <summary>
    /// A new entity type becomes visible here by adding another virtual DbSet property with a
    /// public getter and setter, so that EF Core includes the type in the model and fills the
    /// property at construction. Deleting a property does not remove its type from the model while
    /// the type is still reachable through navigations or configuration.
    /// </summary>
    public virtual DbSet<VistaNbeJornadasHoras> VistaNbeJornadasHoras { get; set; }
}
