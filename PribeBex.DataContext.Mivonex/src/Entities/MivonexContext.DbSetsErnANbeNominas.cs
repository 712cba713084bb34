/*
 * Declares, as one part of the partial EF Core context MivonexContext, a long run of DbSet
 * properties, one per entity type, through which callers query, add and remove rows of each mapped
 * table. The sets hold no logic of their own. EF Core finds each public DbSet property when it
 * builds the model, assigns an instance to it when the context is created, and translates LINQ
 * written against it into SQL for whatever database the context is configured to use. Changes made
 * through any of these sets are tracked by the same context instance and are written only when
 * SaveChanges runs.
 */
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class MivonexContext : DbContext
    {
        /// <summary>
        /// Every property here follows one pattern: public, virtual, with a getter and a setter.
        /// The setter lets EF Core fill the property when a MivonexContext is constructed, so
        /// callers need not create sets themselves. Virtual lets a subclass, such as a test double,
        /// override a set to return canned data without touching a database.
        /// </summary>
        public virtual DbSet<ErnOdontogramaEstado> ErnOdontogramaEstado { get; set; }
        public virtual DbSet<ErnOdontogramaPiezas> ErnOdontogramaPiezas { get; set; }
        /// <summary>
        /// By EF Core convention, a set's property name, here ErnPlanesDeTratamiento, becomes the
        /// table name unless the model configuration maps the type to another table. Renaming a
        /// property can therefore change the expected table name and break queries against an
        /// existing database.
        /// </summary>
        public virtual DbSet<ErnPlanesDeTratamiento> ErnPlanesDeTratamiento { get; set; }
        public virtual DbSet<ErnPlanesDeTratamientoAsistenciaPaciente> ErnPlanesDeTratamientoAsistenciaPaciente { get; set; }
        public virtual DbSet<ErnPlanesDeTratamientoConsultas> ErnPlanesDeTratamientoConsultas { get; set; }
        public virtual DbSet<ErnPlanesDeTratamientoControles> ErnPlanesDeTratamientoControles { get; set; }
        public virtual DbSet<ErnPlanesDeTratamientoCuotas> ErnPlanesDeTratamientoCuotas { get; set; }
        public virtual DbSet<ErnPlanesDeTratamientoPostCuotas> ErnPlanesDeTratamientoPostCuotas { get; set; }
        /// <summary>
        /// The sets are kept in ordinal name order. ErnPlanesDeTratamientoPostCuotas comes before
        /// ErogacionBancos because, comparing character by character, n sorts before o. Keeping
        /// that order when adding a set makes a missing or duplicated entry easy to spot.
        /// </summary>
        public virtual DbSet<ErogacionBancos> ErogacionBancos { get; set; }
        public virtual DbSet<Esbotones> Esbotones { get; set; }
        public virtual DbSet<EsquemaRetencionesImpuestos> EsquemaRetencionesImpuestos { get; set; }
        public virtual DbSet<EsquemaRetencionesImpuestosDetalle> EsquemaRetencionesImpuestosDetalle { get; set; }
        /// <summary>
        /// EsquemaRetencionesImpuestosDetalle comes before EsquemasComisiones because uppercase R
        /// sorts before lowercase s in ordinal order. That is why the plural Esquemas sets follow
        /// the singular Esquema ones.
        /// </summary>
        public virtual DbSet<EsquemasComisiones> EsquemasComisiones { get; set; }
        public virtual DbSet<EsquemasComisionesVentasBrutasRutas> EsquemasComisionesVentasBrutasRutas { get; set; }
        public virtual DbSet<EstacionesDeTrabajo> EstacionesDeTrabajo { get; set; }
        public virtual DbSet<Eventos> Eventos { get; set; }
        /// <summary>
        /// A query written against any set, such as Eventos.Where(...), runs only when it is
        /// enumerated or materialized, for instance by ToList or First. Building the expression
        /// alone sends nothing to the database.
        /// </summary>
        public virtual DbSet<Extensiones> Extensiones { get; set; }
        public virtual DbSet<Financiamientos> Financiamientos { get; set; }
        public virtual DbSet<FinanciamientosCuotas> FinanciamientosCuotas { get; set; }
        public virtual DbSet<FinanciamientosStatusSolicitud> FinanciamientosStatusSolicitud { get; set; }
        /// <summary>
        /// Find on a set like FormasDePago first checks the entities the context already tracks for
        /// that key. It queries the database only when none is found, so it can return an object
        /// that carries unsaved changes.
        /// </summary>
        public virtual DbSet<FormasDePago> FormasDePago { get; set; }
        public virtual DbSet<FormasDePagoImpuestos> FormasDePagoImpuestos { get; set; }
        public virtual DbSet<FormatosCheques> FormatosCheques { get; set; }
        /// <summary>
        /// Like every set here, this one needs a primary key in the model unless its type is
        /// configured as keyless. Otherwise building the model throws.
        /// </summary>
        public virtual DbSet<Ftsborrar> Ftsborrar { get; set; }
        /// <summary>
        /// The Gaa-prefixed sets, from here to GaaServiciosInmuebles, sit together only because
        /// they share a prefix under ordinal sorting. EF Core builds the same model whatever the
        /// declaration order.
        /// </summary>
        public virtual DbSet<GaaCanalDeReserva> GaaCanalDeReserva { get; set; }
        public virtual DbSet<GaaCategoriaOcupacionPersona> GaaCategoriaOcupacionPersona { get; set; }
        public virtual DbSet<GaaCategoriaOcupacionPersonaPrecios> GaaCategoriaOcupacionPersonaPrecios { get; set; }
        public virtual DbSet<GaaCategoriasInmueblesLocales> GaaCategoriasInmueblesLocales { get; set; }
        public virtual DbSet<GaaCategoriasInmueblesLocalesPrecios> GaaCategoriasInmueblesLocalesPrecios { get; set; }
        /// <summary>
        /// GaaCategoriasInmueblesLocalesPreciosHistorico follows
        /// GaaCategoriasInmueblesLocalesPrecios because a name that is a prefix of another sorts
        /// first.
        /// </summary>
        public virtual DbSet<GaaCategoriasInmueblesLocalesPreciosHistorico> GaaCategoriasInmueblesLocalesPreciosHistorico { get; set; }
        public virtual DbSet<GaaCategoriasInmueblesLocalesTipos> GaaCategoriasInmueblesLocalesTipos { get; set; }
        public virtual DbSet<GaaCiclosFacturacion> GaaCiclosFacturacion { get; set; }
        public virtual DbSet<GaaContratos> GaaContratos { get; set; }
        public virtual DbSet<GaaContratosClientes> GaaContratosClientes { get; set; }
        public virtual DbSet<GaaContratosPeriodos> GaaContratosPeriodos { get; set; }
        /// <summary>
        /// GaaEstadiaOcupacionPersonas precedes GaaEstadias because, after the shared GaaEstadia,
        /// uppercase O sorts before lowercase s.
        /// </summary>
        public virtual DbSet<GaaEstadiaOcupacionPersonas> GaaEstadiaOcupacionPersonas { get; set; }
        public virtual DbSet<GaaEstadias> GaaEstadias { get; set; }
        public virtual DbSet<GaaEstadiasAbonos> GaaEstadiasAbonos { get; set; }
        /// <summary>
        /// Adding an entity through a set, for example GaaEstadiasCuentas.Add(x), only marks x as
        /// Added in the change tracker. No row exists until SaveChanges runs, and a store-generated
        /// key is written back onto x at that point.
        /// </summary>
        public virtual DbSet<GaaEstadiasCuentas> GaaEstadiasCuentas { get; set; }
        public virtual DbSet<GaaEstadiasCuentasConceptos> GaaEstadiasCuentasConceptos { get; set; }
        public virtual DbSet<GaaEstadiasCuentasSubConceptos> GaaEstadiasCuentasSubConceptos { get; set; }
        public virtual DbSet<GaaEstadiasEventos> GaaEstadiasEventos { get; set; }
        public virtual DbSet<GaaEstadiasEventosTipos> GaaEstadiasEventosTipos { get; set; }
        public virtual DbSet<GaaEstadiasNoches> GaaEstadiasNoches { get; set; }
        /// <summary>
        /// When the context tracks queries, as EF Core does by default, two queries for the same
        /// GaaInmuebles key within one context yield one shared instance. AsNoTracking gives up
        /// that identity guarantee in exchange for less bookkeeping.
        /// </summary>
        public virtual DbSet<GaaInmuebles> GaaInmuebles { get; set; }
        public virtual DbSet<GaaInmueblesLocales> GaaInmueblesLocales { get; set; }
        public virtual DbSet<GaaInmueblesLocalesCompaniasSede> GaaInmueblesLocalesCompaniasSede { get; set; }
        public virtual DbSet<GaaInmueblesLocalesPrecios> GaaInmueblesLocalesPrecios { get; set; }
        public virtual DbSet<GaaInmueblesLocalesPreciosHistorico> GaaInmueblesLocalesPreciosHistorico { get; set; }
        public virtual DbSet<GaaInmueblesLocalesServicios> GaaInmueblesLocalesServicios { get; set; }
        public virtual DbSet<GaaMandatosAdministracion> GaaMandatosAdministracion { get; set; }
        public virtual DbSet<GaaMandatosAdministracionBeneficiarios> GaaMandatosAdministracionBeneficiarios { get; set; }
        public virtual DbSet<GaaPersonalDeLimpieza> GaaPersonalDeLimpieza { get; set; }
        public virtual DbSet<GaaPreCuentaPropietario> GaaPreCuentaPropietario { get; set; }
        public virtual DbSet<GaaPreCuentaPropietarioDetalles> GaaPreCuentaPropietarioDetalles { get; set; }
        public virtual DbSet<GaaPreFacturacionArrendamiento> GaaPreFacturacionArrendamiento { get; set; }
        public virtual DbSet<GaaPreFacturacionArrendamientoDetalles> GaaPreFacturacionArrendamientoDetalles { get; set; }
        public virtual DbSet<GaaServiciosInmuebles> GaaServiciosInmuebles { get; set; }
        /// <summary>
        /// Grupos and the sets after it share a stem. A longer name follows its shorter prefix, as
        /// GruposPermisosTemp follows GruposPermisos.
        /// </summary>
        public virtual DbSet<Grupos> Grupos { get; set; }
        public virtual DbSet<GruposAreaDeTrabajo> GruposAreaDeTrabajo { get; set; }
        public virtual DbSet<GruposClientes> GruposClientes { get; set; }
        public virtual DbSet<GruposClientesUsuariosAweb> GruposClientesUsuariosAweb { get; set; }
        public virtual DbSet<GruposDepositos> GruposDepositos { get; set; }
        public virtual DbSet<GruposDepositosDepositos> GruposDepositosDepositos { get; set; }
        public virtual DbSet<GruposInventarios> GruposInventarios { get; set; }
        public virtual DbSet<GruposPermisos> GruposPermisos { get; set; }
        public virtual DbSet<GruposPermisosTemp> GruposPermisosTemp { get; set; }
        public virtual DbSet<GruposPuntos> GruposPuntos { get; set; }
        /// <summary>
        /// Remove on a set marks the tracked entity as Deleted, and SaveChanges issues the DELETE.
        /// Whether dependent rows go too depends on the relationship configuration, not on anything
        /// declared here.
        /// </summary>
        public virtual DbSet<GuiasDespacho> GuiasDespacho { get; set; }
        public virtual DbSet<GuiasDespachoStatus> GuiasDespachoStatus { get; set; }
        public virtual DbSet<GuiasDespachoStatusHistorial> GuiasDespachoStatusHistorial { get; set; }
        public virtual DbSet<Imagenes> Imagenes { get; set; }
        /// <summary>
        /// ImpCodArancel precedes Impuestos because uppercase C sorts before lowercase u.
        /// </summary>
        public virtual DbSet<ImpCodArancel> ImpCodArancel { get; set; }
        public virtual DbSet<Impuestos> Impuestos { get; set; }
        public virtual DbSet<ImpuestosPagos> ImpuestosPagos { get; set; }
        public virtual DbSet<ImpuestosPagosTarifas> ImpuestosPagosTarifas { get; set; }
        public virtual DbSet<ImpuestosRebajasBaseLegal> ImpuestosRebajasBaseLegal { get; set; }
        public virtual DbSet<InfoSeriales> InfoSeriales { get; set; }
        public virtual DbSet<IngresoMercancia> IngresoMercancia { get; set; }
        public virtual DbSet<IngresoMercanciaPunto> IngresoMercanciaPunto { get; set; }
        public virtual DbSet<IngresoProductos> IngresoProductos { get; set; }
        public virtual DbSet<IngresoProductosDetalle> IngresoProductosDetalle { get; set; }
        public virtual DbSet<InstalacionDefinicionesDetalle> InstalacionDefinicionesDetalle { get; set; }
        /// <summary>
        /// Because the class is partial, other declarations of MivonexContext can add sets,
        /// configuration or constructors. Every part must use the same namespace and class name to
        /// merge.
        /// </summary>
        public virtual DbSet<InstanciaDb> InstanciaDb { get; set; }
        /// <summary>
        /// InstantaneasInventario follows InstanciaDb because, after the shared Instan, c sorts
        /// before t.
        /// </summary>
        public virtual DbSet<InstantaneasInventario> InstantaneasInventario { get; set; }
        public virtual DbSet<InstantaneasInventarioDetalle> InstantaneasInventarioDetalle { get; set; }
        /// <summary>
        /// Each set is bound to the context that created it. It must not be used after that context
        /// is disposed, and a context, together with its sets, is not meant for concurrent use from
        /// several threads.
        /// </summary>
        public virtual DbSet<Inventarios> Inventarios { get; set; }
        public virtual DbSet<ItemCompuestoDetalle> ItemCompuestoDetalle { get; set; }
        public virtual DbSet<ItemCompuestoDetalleOpciones> ItemCompuestoDetalleOpciones { get; set; }
        public virtual DbSet<ItemContenidoAweb> ItemContenidoAweb { get; set; }
        public virtual DbSet<ItemMateriaPrima> ItemMateriaPrima { get; set; }
        public virtual DbSet<ItemModificadoDbexterna> ItemModificadoDbexterna { get; set; }
        public virtual DbSet<ItemModificadoPunto> ItemModificadoPunto { get; set; }
        public virtual DbSet<ItemReferenciaFabricaDescuentoVolumen> ItemReferenciaFabricaDescuentoVolumen { get; set; }
        public virtual DbSet<ItemServicios> ItemServicios { get; set; }
        public virtual DbSet<ItemServiciosRoles> ItemServiciosRoles { get; set; }
        /// <summary>
        /// Items comes after every Item-prefixed set because lowercase s sorts after the uppercase
        /// letter that follows Item in those names, such as the S of ItemServicios.
        /// </summary>
        public virtual DbSet<Items> Items { get; set; }
        public virtual DbSet<ItemsBaremos> ItemsBaremos { get; set; }
        public virtual DbSet<ItemsEnvasados> ItemsEnvasados { get; set; }
        public virtual DbSet<ItemsGruposClientes> ItemsGruposClientes { get; set; }
        public virtual DbSet<ItemsInstancias> ItemsInstancias { get; set; }
        public virtual DbSet<ItemsTags> ItemsTags { get; set; }
        public virtual DbSet<ItemsUnidades> ItemsUnidades { get; set; }
        public virtual DbSet<ItemsUnidadesInv> ItemsUnidadesInv { get; set; }
        public virtual DbSet<ItemsUnidadesInvCapas> ItemsUnidadesInvCapas { get; set; }
        public virtual DbSet<ItemsUnidadesInvCapasTokens> ItemsUnidadesInvCapasTokens { get; set; }
        /// <summary>
        /// ItemsUnidadesInvCapasTokensDefinicionVariaciones comes before
        /// ItemsUnidadesInvCapasTokensVariaciones because D sorts before V after the shared stem.
        /// </summary>
        public virtual DbSet<ItemsUnidadesInvCapasTokensDefinicionVariaciones> ItemsUnidadesInvCapasTokensDefinicionVariaciones { get; set; }
        public virtual DbSet<ItemsUnidadesInvCapasTokensVariaciones> ItemsUnidadesInvCapasTokensVariaciones { get; set; }
        public virtual DbSet<JornadaBancos> JornadaBancos { get; set; }
        public virtual DbSet<JornadaCaja> JornadaCaja { get; set; }
        public virtual DbSet<JornadaCajaSaldos> JornadaCajaSaldos { get; set; }
        public virtual DbSet<LicenciasDb> LicenciasDb { get; set; }
        public virtual DbSet<LineasPreactivas> LineasPreactivas { get; set; }
        public virtual DbSet<ListaDePrecios> ListaDePrecios { get; set; }
        public virtual DbSet<ListaDePreciosClientes> ListaDePreciosClientes { get; set; }
        public virtual DbSet<ListaDePreciosDepartamentos> ListaDePreciosDepartamentos { get; set; }
        public virtual DbSet<ListaDePreciosVirtualDepartamentosMarcas> ListaDePreciosVirtualDepartamentosMarcas { get; set; }
        /// <summary>
        /// Listados follows ListaDePreciosVirtualDepartamentosMarcas because, after the shared
        /// Lista, uppercase D sorts before lowercase d.
        /// </summary>
        public virtual DbSet<Listados> Listados { get; set; }
        public virtual DbSet<ListadosDetalle> ListadosDetalle { get; set; }
        public virtual DbSet<LoteTransporteSubida> LoteTransporteSubida { get; set; }
        public virtual DbSet<Marcas> Marcas { get; set; }
        public virtual DbSet<MascarasServicios> MascarasServicios { get; set; }
        public virtual DbSet<MascarasServiciosCampos> MascarasServiciosCampos { get; set; }
        public virtual DbSet<MaterialTecnico> MaterialTecnico { get; set; }
        public virtual DbSet<MaterialTecnicoArchivos> MaterialTecnicoArchivos { get; set; }
        public virtual DbSet<MaterialTecnicoItems> MaterialTecnicoItems { get; set; }
        public virtual DbSet<Meliordenes> Meliordenes { get; set; }
        public virtual DbSet<Membresias> Membresias { get; set; }
        public virtual DbSet<Mesas> Mesas { get; set; }
        public virtual DbSet<MesasBarcode> MesasBarcode { get; set; }
        /// <summary>
        /// MldatosEmpresa follows MesasBarcode because e sorts before l in the second character.
        /// </summary>
        public virtual DbSet<MldatosEmpresa> MldatosEmpresa { get; set; }
        public virtual DbSet<MldatosEmpresaSedes> MldatosEmpresaSedes { get; set; }
        public virtual DbSet<MldatosOrdenComprador> MldatosOrdenComprador { get; set; }
        public virtual DbSet<MldatosOrdenCompradorConexiones> MldatosOrdenCompradorConexiones { get; set; }
        public virtual DbSet<MldatosOrdenCompradorDocumentos> MldatosOrdenCompradorDocumentos { get; set; }
        public virtual DbSet<MlmediosDePago> MlmediosDePago { get; set; }
        public virtual DbSet<MlmediosEnvio> MlmediosEnvio { get; set; }
        public virtual DbSet<MlplantillasMensajes> MlplantillasMensajes { get; set; }
        public virtual DbSet<MlpreguntasKeyWords> MlpreguntasKeyWords { get; set; }
        public virtual DbSet<MlpreguntasKeyWordsRespuestas> MlpreguntasKeyWordsRespuestas { get; set; }
        public virtual DbSet<Mlrespuestas> Mlrespuestas { get; set; }
        public virtual DbSet<Modulos> Modulos { get; set; }
        public virtual DbSet<ModulosAreasDeTrabajo> ModulosAreasDeTrabajo { get; set; }
        public virtual DbSet<Monedas> Monedas { get; set; }
        public virtual DbSet<MonedasDenominaciones> MonedasDenominaciones { get; set; }
        public virtual DbSet<MonedasEscalas> MonedasEscalas { get; set; }
        public virtual DbSet<MonedasMercados> MonedasMercados { get; set; }
        public virtual DbSet<MotivoCambioSerial> MotivoCambioSerial { get; set; }
        /// <summary>
        /// MovimientoBancos follows MotivoCambioSerial because t sorts before v in the third
        /// character.
        /// </summary>
        public virtual DbSet<MovimientoBancos> MovimientoBancos { get; set; }
        public virtual DbSet<MovimientoCaja> MovimientoCaja { get; set; }
        public virtual DbSet<MovimientoCajaComplemento> MovimientoCajaComplemento { get; set; }
        public virtual DbSet<MovimientoCuenta> MovimientoCuenta { get; set; }
        public virtual DbSet<MovimientoCuentaImpuestos> MovimientoCuentaImpuestos { get; set; }
        /// <summary>
        /// After the MovimientoInventario stem, the letter A sorts before C and I. So the
        /// A-suffixed family, from here through MovimientoInventarioAVariantes, comes before
        /// MovimientoInventarioCompuestoDetalleA, MovimientoInventarioImpuestosA and the rest.
        /// </summary>
        public virtual DbSet<MovimientoInventarioA> MovimientoInventarioA { get; set; }
        public virtual DbSet<MovimientoInventarioAComanderasDestino> MovimientoInventarioAComanderasDestino { get; set; }
        public virtual DbSet<MovimientoInventarioAKardeX> MovimientoInventarioAKardeX { get; set; }
        public virtual DbSet<MovimientoInventarioAServidores> MovimientoInventarioAServidores { get; set; }
        public virtual DbSet<MovimientoInventarioAVariantes> MovimientoInventarioAVariantes { get; set; }
        public virtual DbSet<MovimientoInventarioCompuestoDetalleA> MovimientoInventarioCompuestoDetalleA { get; set; }
        public virtual DbSet<MovimientoInventarioImpuestosA> MovimientoInventarioImpuestosA { get; set; }
        public virtual DbSet<MovimientoInventarioPatronesA> MovimientoInventarioPatronesA { get; set; }
        public virtual DbSet<MovimientoInventarioSerialesA> MovimientoInventarioSerialesA { get; set; }
        /// <summary>
        /// MovimientosCuentaRetenciones follows MovimientoInventarioSerialesA because lowercase s
        /// sorts after uppercase I.
        /// </summary>
        public virtual DbSet<MovimientosCuentaRetenciones> MovimientosCuentaRetenciones { get; set; }
        public virtual DbSet<MpClavesOvaa> MpClavesOvaa { get; set; }
        public virtual DbSet<MpDestinoActivacion> MpDestinoActivacion { get; set; }
        public virtual DbSet<MpTipoActivacion> MpTipoActivacion { get; set; }
        public virtual DbSet<MpTrazaOvam> MpTrazaOvam { get; set; }
        /// <summary>
        /// Mxpac follows MpTrazaOvam because p sorts before x in the second character.
        /// </summary>
        public virtual DbSet<Mxpac> Mxpac { get; set; }
        /// <summary>
        /// The Nbe sets run to the end of the class body. Because EF Core validates the whole model
        /// on first use, a single bad mapping in any set, including these, makes every set on the
        /// context fail, not just the faulty one.
        /// </summary>
        public virtual DbSet<NbeAusenciasSolicitadas> NbeAusenciasSolicitadas { get; set; }
        public virtual DbSet<NbeContratosNomina> NbeContratosNomina { get; set; }
        public virtual DbSet<NbeContratosNominaConceptos> NbeContratosNominaConceptos { get; set; }
        public virtual DbSet<NbeContratosNominaInstituciones> NbeContratosNominaInstituciones { get; set; }
        public virtual DbSet<NbeContratosNominaPermisos> NbeContratosNominaPermisos { get; set; }
        public virtual DbSet<NbeDefinicionesNomina> NbeDefinicionesNomina { get; set; }
        public virtual DbSet<NbeDefinicionesNominaCargos> NbeDefinicionesNominaCargos { get; set; }
        public virtual DbSet<NbeDefinicionesNominaCargosSueldo> NbeDefinicionesNominaCargosSueldo { get; set; }
        public virtual DbSet<NbeDefinicionesNominaConceptos> NbeDefinicionesNominaConceptos { get; set; }
        public virtual DbSet<NbeDefinicionesNominaInstituciones> NbeDefinicionesNominaInstituciones { get; set; }
        public virtual DbSet<NbeDefinicionesNominaPermisos> NbeDefinicionesNominaPermisos { get; set; }
        public virtual DbSet<NbeDefinicionesNominaPersonal> NbeDefinicionesNominaPersonal { get; set; }
        /// <summary>
        /// NbeDefinicionesNominaPersonalConceptosPersonalizados precedes its longer Valores sibling
        /// because a prefix sorts first. Several sets here differ only in a trailing word, so a
        /// caller that picks the wrong one still compiles but reads a different table.
        /// </summary>
        public virtual DbSet<NbeDefinicionesNominaPersonalConceptosPersonalizados> NbeDefinicionesNominaPersonalConceptosPersonalizados { get; set; }
        public virtual DbSet<NbeDefinicionesNominaPersonalConceptosPersonalizadosValores> NbeDefinicionesNominaPersonalConceptosPersonalizadosValores { get; set; }
        public virtual DbSet<NbeDefinicionesNominaPersonalDiasDescansoSemanalAnno> NbeDefinicionesNominaPersonalDiasDescansoSemanalAnno { get; set; }
        public virtual DbSet<NbeDefinicionesNominaPersonalHorarios> NbeDefinicionesNominaPersonalHorarios { get; set; }
        public virtual DbSet<NbeDefinicionesNominaPersonalHorariosSemanaAnno> NbeDefinicionesNominaPersonalHorariosSemanaAnno { get; set; }
        public virtual DbSet<NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores> NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores { get; set; }
        public virtual DbSet<NbeDefinicionesNominaTurnos> NbeDefinicionesNominaTurnos { get; set; }
        public virtual DbSet<NbeDefinicionesNominaTurnosDiasDescansoSemanalAnno> NbeDefinicionesNominaTurnosDiasDescansoSemanalAnno { get; set; }
        public virtual DbSet<NbeDefinicionesNominaTurnosHorarios> NbeDefinicionesNominaTurnosHorarios { get; set; }
        public virtual DbSet<NbeDefinicionesNominaTurnosHorariosSemanaAnno> NbeDefinicionesNominaTurnosHorariosSemanaAnno { get; set; }
        public virtual DbSet<NbeDispositivosReloj> NbeDispositivosReloj { get; set; }
        public virtual DbSet<NbeFeriados> NbeFeriados { get; set; }
        public virtual DbSet<NbeFeriadosTrabajados> NbeFeriadosTrabajados { get; set; }
        public virtual DbSet<NbeHorariosTurnos> NbeHorariosTurnos { get; set; }
        public virtual DbSet<NbeHorariosTurnosDiasDescansoSemanalAnno> NbeHorariosTurnosDiasDescansoSemanalAnno { get; set; }
        public virtual DbSet<NbeJornadas> NbeJornadas { get; set; }
        public virtual DbSet<NbeLecturasDispositivosReloj> NbeLecturasDispositivosReloj { get; set; }
        public virtual DbSet<NbeLecturasDispositivosRelojDetalle> NbeLecturasDispositivosRelojDetalle { get; set; }
        public virtual DbSet<NbeMotivosRegistroManual> NbeMotivosRegistroManual { get; set; }
        /// <summary>
        /// NbeNominaUnidades precedes NbeNominas because uppercase U sorts before lowercase s. A
        /// set added between them, or after NbeNominas, should be placed by the same ordinal rule.
        /// </summary>
        public virtual DbSet<NbeNominaUnidades> NbeNominaUnidades { get; set; }
        public virtual DbSet<NbeNominas> NbeNominas { get; set; }
    }
}
