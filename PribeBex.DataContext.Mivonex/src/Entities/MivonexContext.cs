/*
 * Maps a SQL Server database for Entity Framework Core: the many DbSet properties expose tables,
 * and a few methods expose table-valued database functions as composable queries. Each function
 * method wraps a call to itself in FromExpression, and the HasDbFunction registrations in
 * OnModelCreatingPartial tie that method to a named SQL function so EF Core can translate it. The
 * entity types those functions return get keys there (or no key, for FechaDb), which decides how
 * EF identifies and tracks their rows. Those registrations must be part of the built model before
 * any function method is used in a query. The single PagosCxDb overload without a start date is an
 * ordinary method that forwards to the mapped overload with a fixed lower bound.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using NetTopologySuite.Geometries;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MivonexContext : DbContext
{
    /// <summary>
    /// The options carry the database provider and connection settings and are handed straight to
    /// the base DbContext, so this constructor fits dependency-injection setups that build typed
    /// DbContextOptions for this context.
    /// </summary>
    public MivonexContext(DbContextOptions<MivonexContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Each DbSet is virtual so a subclass or mocking library can override it; queries against a
    /// DbSet are translated to SQL and run only when enumerated.
    /// </summary>
    public virtual DbSet<Abonados> Abonados { get; set; }

    public virtual DbSet<AjusteInventario> AjusteInventario { get; set; }

    public virtual DbSet<AjusteInventarioRenglones> AjusteInventarioRenglones { get; set; }

    public virtual DbSet<AjusteInventarioRenglonesPatronesA> AjusteInventarioRenglonesPatronesA { get; set; }

    public virtual DbSet<AjusteInventarioRenglonesSerialesA> AjusteInventarioRenglonesSerialesA { get; set; }

    public virtual DbSet<AjusteInventarioTomas> AjusteInventarioTomas { get; set; }

    public virtual DbSet<AlertasDashBoard> AlertasDashBoard { get; set; }

    public virtual DbSet<AlertasDashBoardUsuario> AlertasDashBoardUsuario { get; set; }

    public virtual DbSet<AlertasMensajero> AlertasMensajero { get; set; }

    public virtual DbSet<AlertasMensajeroComandos> AlertasMensajeroComandos { get; set; }

    public virtual DbSet<AlertasMensajeroSesionesIm> AlertasMensajeroSesionesIm { get; set; }

    public virtual DbSet<Ambientes> Ambientes { get; set; }

    public virtual DbSet<AmbientesDepositos> AmbientesDepositos { get; set; }

    public virtual DbSet<Apikeys> Apikeys { get; set; }

    public virtual DbSet<ArbolesAuxiliares> ArbolesAuxiliares { get; set; }

    public virtual DbSet<ArbolesAuxiliaresDetalle> ArbolesAuxiliaresDetalle { get; set; }

    public virtual DbSet<ArchivosTransporteXml> ArchivosTransporteXml { get; set; }

    public virtual DbSet<AreasComanda> AreasComanda { get; set; }

    public virtual DbSet<Armodulos> Armodulos { get; set; }

    public virtual DbSet<Aseguradoras> Aseguradoras { get; set; }

    public virtual DbSet<AseguradorasBaremos> AseguradorasBaremos { get; set; }

    public virtual DbSet<AseguradorasClaves> AseguradorasClaves { get; set; }

    public virtual DbSet<AseguradorasPlanes> AseguradorasPlanes { get; set; }

    public virtual DbSet<AsientosContables> AsientosContables { get; set; }

    public virtual DbSet<AsientosContablesCorrelativos> AsientosContablesCorrelativos { get; set; }

    public virtual DbSet<AsientosContablesDetalle> AsientosContablesDetalle { get; set; }

    public virtual DbSet<AtencionClientePaciente> AtencionClientePaciente { get; set; }

    public virtual DbSet<AwebCarritoPedidos> AwebCarritoPedidos { get; set; }

    public virtual DbSet<AwebCarritoPedidosCarrito> AwebCarritoPedidosCarrito { get; set; }

    public virtual DbSet<AwebCarritoPedidosCarritoVentas> AwebCarritoPedidosCarritoVentas { get; set; }

    public virtual DbSet<AwebCarritoPedidosPago> AwebCarritoPedidosPago { get; set; }

    public virtual DbSet<AwebCarritoPedidosVenta> AwebCarritoPedidosVenta { get; set; }

    public virtual DbSet<AwebCarritoSedesUsuariosDnn> AwebCarritoSedesUsuariosDnn { get; set; }

    public virtual DbSet<AwebConexionesDesdePunto> AwebConexionesDesdePunto { get; set; }

    public virtual DbSet<AwebConexionesDiario> AwebConexionesDiario { get; set; }

    public virtual DbSet<AwebLotesRecibidos> AwebLotesRecibidos { get; set; }

    public virtual DbSet<AwebRefrescarItems> AwebRefrescarItems { get; set; }

    public virtual DbSet<Bancos> Bancos { get; set; }

    public virtual DbSet<Barcodes> Barcodes { get; set; }

    public virtual DbSet<BinariosAct> BinariosAct { get; set; }

    public virtual DbSet<BioHuellas> BioHuellas { get; set; }

    public virtual DbSet<BioHuellasDetalle> BioHuellasDetalle { get; set; }

    public virtual DbSet<BonificacionesPersonal> BonificacionesPersonal { get; set; }

    public virtual DbSet<Cajas> Cajas { get; set; }

    public virtual DbSet<CalculosComisiones> CalculosComisiones { get; set; }

    public virtual DbSet<CalculosDeComisionesMensuales> CalculosDeComisionesMensuales { get; set; }

    public virtual DbSet<CambioSerial> CambioSerial { get; set; }

    public virtual DbSet<CambiosDb> CambiosDb { get; set; }

    public virtual DbSet<CambiosPorGarantia> CambiosPorGarantia { get; set; }

    public virtual DbSet<CambiosPorGarantiaDetalle> CambiosPorGarantiaDetalle { get; set; }

    public virtual DbSet<CamposAutoNumericoPto> CamposAutoNumericoPto { get; set; }

    public virtual DbSet<CandidatosPuntos> CandidatosPuntos { get; set; }

    public virtual DbSet<Cantidades> Cantidades { get; set; }

    public virtual DbSet<CantidadesPatrones> CantidadesPatrones { get; set; }

    public virtual DbSet<CategoriasRenglones> CategoriasRenglones { get; set; }

    public virtual DbSet<CategoriasTransacciones> CategoriasTransacciones { get; set; }

    public virtual DbSet<ChequeoInventario> ChequeoInventario { get; set; }

    public virtual DbSet<ChequeoInventarioRenglones> ChequeoInventarioRenglones { get; set; }

    public virtual DbSet<ChequeoInventarioRenglonesSerialesA> ChequeoInventarioRenglonesSerialesA { get; set; }

    public virtual DbSet<CiclosSeriales> CiclosSeriales { get; set; }

    public virtual DbSet<ClasesAsientosContables> ClasesAsientosContables { get; set; }

    public virtual DbSet<ClasesDepartamentos> ClasesDepartamentos { get; set; }

    public virtual DbSet<ClasificacionFiscalCompra> ClasificacionFiscalCompra { get; set; }

    public virtual DbSet<Clientes> Clientes { get; set; }

    public virtual DbSet<ClientesCompanias> ClientesCompanias { get; set; }

    public virtual DbSet<ClientesCompaniasSede> ClientesCompaniasSede { get; set; }

    public virtual DbSet<ClientesPacientes> ClientesPacientes { get; set; }

    public virtual DbSet<ClientesPacientesArchivos> ClientesPacientesArchivos { get; set; }

    public virtual DbSet<ClientesPacientesDatosPersonales> ClientesPacientesDatosPersonales { get; set; }

    public virtual DbSet<ClientesPacientesHistoriaMedica> ClientesPacientesHistoriaMedica { get; set; }

    public virtual DbSet<ClientesPacientesHistoriaOdontologica> ClientesPacientesHistoriaOdontologica { get; set; }

    public virtual DbSet<ClientesRecordatorioFidelizacion> ClientesRecordatorioFidelizacion { get; set; }

    public virtual DbSet<ClientesSedes> ClientesSedes { get; set; }

    public virtual DbSet<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; }

    public virtual DbSet<ClientesTags> ClientesTags { get; set; }

    public virtual DbSet<ClientesTokens> ClientesTokens { get; set; }

    public virtual DbSet<CobrosReportados> CobrosReportados { get; set; }

    public virtual DbSet<CobrosReportadosMc> CobrosReportadosMc { get; set; }

    public virtual DbSet<CobrosReportadosMontos> CobrosReportadosMontos { get; set; }

    public virtual DbSet<CobrosReportadosStatus> CobrosReportadosStatus { get; set; }

    public virtual DbSet<Codigos> Codigos { get; set; }

    public virtual DbSet<ColaImpresionFiscal> ColaImpresionFiscal { get; set; }

    public virtual DbSet<Colores> Colores { get; set; }

    public virtual DbSet<Comandas> Comandas { get; set; }

    public virtual DbSet<Comisiones> Comisiones { get; set; }

    public virtual DbSet<Companias> Companias { get; set; }

    public virtual DbSet<CompaniasResponsabilidades> CompaniasResponsabilidades { get; set; }

    public virtual DbSet<CompaniasSede> CompaniasSede { get; set; }

    public virtual DbSet<CompaniasSedeTokens> CompaniasSedeTokens { get; set; }

    public virtual DbSet<CompaniasUsuarios> CompaniasUsuarios { get; set; }

    public virtual DbSet<Compras> Compras { get; set; }

    public virtual DbSet<ComprasImpuestos> ComprasImpuestos { get; set; }

    public virtual DbSet<ComprasInventario> ComprasInventario { get; set; }

    public virtual DbSet<ComprobantesContables> ComprobantesContables { get; set; }

    public virtual DbSet<ComprobantesContablesAsientos> ComprobantesContablesAsientos { get; set; }

    public virtual DbSet<ConceptosAsientosContables> ConceptosAsientosContables { get; set; }

    public virtual DbSet<ConceptosItems> ConceptosItems { get; set; }

    public virtual DbSet<ConceptosItemsDetalle> ConceptosItemsDetalle { get; set; }

    public virtual DbSet<Copias> Copias { get; set; }

    public virtual DbSet<Correlativo> Correlativo { get; set; }

    public virtual DbSet<CorrelativoNumerosControl> CorrelativoNumerosControl { get; set; }

    public virtual DbSet<CorrelativoSerie> CorrelativoSerie { get; set; }

    public virtual DbSet<CorrelativosContabilidad> CorrelativosContabilidad { get; set; }

    public virtual DbSet<CorrelativosDiarios> CorrelativosDiarios { get; set; }

    public virtual DbSet<CorrelativosIf> CorrelativosIf { get; set; }

    public virtual DbSet<CorrelativosJornadas> CorrelativosJornadas { get; set; }

    public virtual DbSet<Cuentas> Cuentas { get; set; }

    public virtual DbSet<CuentasBancos> CuentasBancos { get; set; }

    public virtual DbSet<CuentasBancosClientesProveedoresPersonal> CuentasBancosClientesProveedoresPersonal { get; set; }

    public virtual DbSet<CuentasBancosTerceros> CuentasBancosTerceros { get; set; }

    public virtual DbSet<DatosClientesB2b> DatosClientesB2b { get; set; }

    public virtual DbSet<DatosItemsB2b> DatosItemsB2b { get; set; }

    public virtual DbSet<Dbexterna> Dbexterna { get; set; }

    public virtual DbSet<DdDireccionesCiudades> DdDireccionesCiudades { get; set; }

    public virtual DbSet<DdDireccionesEstados> DdDireccionesEstados { get; set; }

    public virtual DbSet<DdDireccionesPaises> DdDireccionesPaises { get; set; }

    public virtual DbSet<DeclaracionIva> DeclaracionIva { get; set; }

    public virtual DbSet<Departamentos> Departamentos { get; set; }

    public virtual DbSet<DepartamentosCompanias> DepartamentosCompanias { get; set; }

    public virtual DbSet<DepartamentosImpuestos> DepartamentosImpuestos { get; set; }

    public virtual DbSet<DepartamentosRestriccionVenta> DepartamentosRestriccionVenta { get; set; }

    public virtual DbSet<DepartamentosRoles> DepartamentosRoles { get; set; }

    public virtual DbSet<Depositos> Depositos { get; set; }

    public virtual DbSet<DescuentosPrP> DescuentosPrP { get; set; }

    public virtual DbSet<Despachos> Despachos { get; set; }

    public virtual DbSet<DespachosEstado> DespachosEstado { get; set; }

    public virtual DbSet<DetalleArbol> DetalleArbol { get; set; }

    public virtual DbSet<DiasComisionesCobranzas> DiasComisionesCobranzas { get; set; }

    public virtual DbSet<DireccionesCiudades> DireccionesCiudades { get; set; }

    public virtual DbSet<DireccionesComunidades> DireccionesComunidades { get; set; }

    public virtual DbSet<DireccionesEstados> DireccionesEstados { get; set; }

    public virtual DbSet<DireccionesMunicipios> DireccionesMunicipios { get; set; }

    public virtual DbSet<DireccionesPaises> DireccionesPaises { get; set; }

    public virtual DbSet<DireccionesParroquias> DireccionesParroquias { get; set; }

    public virtual DbSet<Distribuidores> Distribuidores { get; set; }

    public virtual DbSet<Documentos> Documentos { get; set; }

    public virtual DbSet<DocumentosExt> DocumentosExt { get; set; }

    public virtual DbSet<DocumentosExtEc> DocumentosExtEc { get; set; }

    public virtual DbSet<DocumentosExtPe> DocumentosExtPe { get; set; }

    public virtual DbSet<DocumentosUbl> DocumentosUbl { get; set; }

    public virtual DbSet<DocumentosUblDestinosEnvios> DocumentosUblDestinosEnvios { get; set; }

    public virtual DbSet<DocumentosUblEnvios> DocumentosUblEnvios { get; set; }

    public virtual DbSet<DocumentosUblEnviosMensajes> DocumentosUblEnviosMensajes { get; set; }

    public virtual DbSet<DocumentosUblPeriodosContigencia> DocumentosUblPeriodosContigencia { get; set; }

    public virtual DbSet<EcAnuncios> EcAnuncios { get; set; }

    public virtual DbSet<EcCategorias> EcCategorias { get; set; }

    public virtual DbSet<EcCategoriasDocs> EcCategoriasDocs { get; set; }

    public virtual DbSet<EcCategoriasItem> EcCategoriasItem { get; set; }

    public virtual DbSet<EcCategoriasRequisitos> EcCategoriasRequisitos { get; set; }

    public virtual DbSet<EcClientesItems> EcClientesItems { get; set; }

    public virtual DbSet<EcDatosCuentasDepositar> EcDatosCuentasDepositar { get; set; }

    public virtual DbSet<EcDd> EcDd { get; set; }

    public virtual DbSet<EcDias> EcDias { get; set; }

    public virtual DbSet<EcDocs> EcDocs { get; set; }

    public virtual DbSet<EcElementosSolicitados> EcElementosSolicitados { get; set; }

    public virtual DbSet<EcElementosSolicitadosServidor> EcElementosSolicitadosServidor { get; set; }

    public virtual DbSet<EcEstadoInventario> EcEstadoInventario { get; set; }

    public virtual DbSet<EcEstadoInventarioConexiones> EcEstadoInventarioConexiones { get; set; }

    public virtual DbSet<EcEstadosPedidos> EcEstadosPedidos { get; set; }

    public virtual DbSet<EcEventosPedidos> EcEventosPedidos { get; set; }

    public virtual DbSet<EcPagosPedidos> EcPagosPedidos { get; set; }

    public virtual DbSet<EcPedidos> EcPedidos { get; set; }

    public virtual DbSet<EcPedidosDetalle> EcPedidosDetalle { get; set; }

    public virtual DbSet<EcRenombrarCodigos> EcRenombrarCodigos { get; set; }

    public virtual DbSet<EcRenombrarCodigosError> EcRenombrarCodigosError { get; set; }

    public virtual DbSet<EcReportesVentasTags> EcReportesVentasTags { get; set; }

    public virtual DbSet<EcRequisitos> EcRequisitos { get; set; }

    public virtual DbSet<EcRequisitosCampos> EcRequisitosCampos { get; set; }

    public virtual DbSet<EcRespuestaTransaccion> EcRespuestaTransaccion { get; set; }

    public virtual DbSet<EcTablaComisionTag> EcTablaComisionTag { get; set; }

    public virtual DbSet<EcTiposUsuarios> EcTiposUsuarios { get; set; }

    public virtual DbSet<EcTrazaErroresPagoElectronico> EcTrazaErroresPagoElectronico { get; set; }

    public virtual DbSet<EcTv> EcTv { get; set; }

    public virtual DbSet<EcUsuarios> EcUsuarios { get; set; }

    public virtual DbSet<EcUsuariosClientes> EcUsuariosClientes { get; set; }

    public virtual DbSet<EcValores> EcValores { get; set; }

    public virtual DbSet<EgresoMercancia> EgresoMercancia { get; set; }

    public virtual DbSet<EgresoMercanciaPunto> EgresoMercanciaPunto { get; set; }

    public virtual DbSet<EmpresasCourier> EmpresasCourier { get; set; }

    public virtual DbSet<EnlaceCuentas> EnlaceCuentas { get; set; }

    public virtual DbSet<ErnActividades> ErnActividades { get; set; }

    public virtual DbSet<ErnAnotacionesPaciente> ErnAnotacionesPaciente { get; set; }

    public virtual DbSet<ErnCitas> ErnCitas { get; set; }

    public virtual DbSet<ErnOdontograma> ErnOdontograma { get; set; }

    /// <summary>
    /// The property name differs from its entity type FechaDb, which is configured below as
    /// keyless, so rows read through it are not tracked and cannot be saved back through
    /// SaveChanges.
    /// </summary>
    public virtual DbSet<FechaDb> Fecha { get; set; }

    /// <summary>
    /// Returns a query over the SQL function registered for this method rather than running any C#
    /// logic; callers can add Where, Select or OrderBy before enumeration, and EF Core folds those
    /// into one SQL statement that selects from the function with these five arguments as
    /// parameters.
    /// </summary>
    public IQueryable<CorteInventario> CorteInventarioALaFecha(DateTime fecha,string codigoInventario,string monedaLocal,string listaPvP, string monedaPvP)
    {
        // The lambda is captured as an expression tree, so the call to this same method is
        // recorded rather than invoked and there is no recursion; EF Core matches the recorded
        // MethodInfo against the HasDbFunction registration to emit the function call.
        return FromExpression(() => CorteInventarioALaFecha(fecha,codigoInventario,monedaLocal,listaPvP, monedaPvP));
    }
    private void OnModelCreatingPartial(ModelBuilder modelBuilder)
    {
        // Without a key EF Core would require one for FechaDb; declaring it keyless lets it be
        // queried from a source that returns no identifying column, at the cost of change
        // tracking.
        modelBuilder.Entity<FechaDb>(e =>{ e.HasNoKey(); });
        // The four-part composite key identifies a CorteInventario row for tracking; two rows with
        // the same deposit, item, unit and layer codes would map to one tracked entity, so the
        // function's output is expected to be unique on those four columns.
        modelBuilder.Entity<CorteInventario>(e => { e.HasKey(k=>new {k.CodigoDeposito,k.CodigoItem,k.CodigoUnidad,k.CodigoCapa }); });
        // GetMethod with the exact parameter type list picks the five-parameter
        // CorteInventarioALaFecha; if that signature changes, GetMethod returns null and the
        // registration fails while the model is built. HasName maps it to the database function
        // FuncionTablaCorteInventario.
        modelBuilder.HasDbFunction(typeof(MivonexContext).GetMethod(nameof(CorteInventarioALaFecha), [typeof(DateTime), typeof(string), typeof(string), typeof(string), typeof(string)])).HasName("FuncionTablaCorteInventario");
        // The key includes CodigoLista, so the same inventory, item, unit and layer can appear
        // once per price list; for example an item in two lists yields two distinct
        // PrecioCalculado entities.
        modelBuilder.Entity<PrecioCalculado>(e => { e.HasKey(k => new { k.CodigoInventario, k.CodigoItem, k.CodigoUnidad, k.CodigoCapa,k.CodigoLista }); });
        // The two-string signature selects the PreciosCalculados overload that takes an inventory
        // code and a local currency, mapped to the database function FuncionPrecios.
        modelBuilder.HasDbFunction(typeof(MivonexContext).GetMethod(nameof(PreciosCalculados), new[] { typeof(string), typeof(string) })).HasName("FuncionPrecios");

        // PagoCxDb is identified by the single column IdPagosCuentaDetalle, so each row the
        // payments function returns must carry a distinct value there to be tracked as a separate
        // entity.
        modelBuilder.Entity<PagoCxDb>(e => { e.HasKey(k => new {k.IdPagosCuentaDetalle }); });
        // Only the six-parameter PagosCxDb, with two DateTime arguments, is registered here; the
        // five-parameter overload has no mapping and must not appear inside a query expression,
        // where EF Core could not translate it.
        modelBuilder.HasDbFunction(typeof(MivonexContext).GetMethod(nameof(PagosCxDb), new[] { typeof(string), typeof(string), typeof(string),typeof(string),typeof(DateTime),typeof(DateTime)})).HasName("FuncionTablaPagos");

    }

    /// <summary>
    /// Query over the price function for one inventory and local currency; like the other function
    /// methods, nothing reaches the database until the result is enumerated, and further LINQ
    /// operators compose into the same SQL.
    /// </summary>
    public IQueryable<PrecioCalculado> PreciosCalculados(string codigoInventario, string monedaLocal)
    {
        // The self-call inside the lambda is only recorded as an expression, which EF Core then
        // resolves to FuncionPrecios through the registration above.
        return FromExpression(() => PreciosCalculados(codigoInventario, monedaLocal));
    }
    /// <summary>
    /// Passes company, branch, local currency, account and both dates unchanged as parameters to
    /// FuncionTablaPagos; any filtering by date range happens inside that SQL function, not in this
    /// C#.
    /// </summary>
    public IQueryable<PagoCxDb> PagosCxDb(string codigoCompania, string codigoSede,string monedaLocal,string codigoCuenta, DateTime fechaDesde,DateTime fechaHastaMas1)
    {
        // Captured as an expression tree so the call is translated to the mapped database function
        // rather than executed recursively.
        return FromExpression(() => PagosCxDb(codigoCompania, codigoSede, monedaLocal, codigoCuenta, fechaDesde, fechaHastaMas1));
    }
    /// <summary>
    /// Convenience overload with no start date; it runs as plain C# when called, returning the
    /// six-parameter query so callers still get a composable IQueryable.
    /// </summary>
    public IQueryable<PagoCxDb> PagosCxDb(string codigoCompania, string codigoSede, string monedaLocal, string codigoCuenta, DateTime fechaHastaMas1)
    {
        // SqlDateTime.MinValue.Value is 1 January 1753, the earliest value SQL Server's datetime
        // type can hold, so the lower bound stays within that type's range where
        // DateTime.MinValue, year 1, would not; in effect every payment dated before
        // fechaHastaMas1 can be returned, for example all payments up to a given cutoff.
        return PagosCxDb(codigoCompania, codigoSede, monedaLocal, codigoCuenta, System.Data.SqlTypes.SqlDateTime.MinValue.Value, fechaHastaMas1);
    }



}
