/*
 * Builds the Entity Framework Core model for a SQL Server schema. Each DbSet names a table or
 * view, and OnModelCreating gives each entity its key or marks it keyless, then wires foreign keys
 * from the dependent side and adds property-bag join tables, database defaults and renamed
 * columns. Many keys are composite and reused as foreign keys, so the Inv, IdItem, IdUnidad and
 * ItemCapaCodigo columns recur across many entities and must line up in the principal key's order.
 * ConvencionesSqlServer.Aplicar runs only after every entity is configured, so it sees the
 * complete model.
 */
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

/// <summary>
/// Context for the inventory, sales and restaurant tables read by the business logic. It maps
/// the same database as MivonexContext, with the subset of tables and columns in EntitiesInv.
/// </summary>
public partial class MivonexInvContext : DbContext
{
    /// <summary>
    /// All configuration, provider and connection included, comes from the options passed in.
    /// Typing them as DbContextOptions&lt;MivonexInvContext&gt; keeps options registered for
    /// another context, such as MivonexContext, from binding here.
    /// </summary>
    public MivonexInvContext(DbContextOptions<MivonexInvContext> options)
        : base(options)
    {
    }

    public virtual DbSet<FechaDb> Fecha { get; set; }

    /// <summary>
    /// The sets are virtual, so a derived class or a mocking library can replace them. The key and
    /// links of each set are declared in OnModelCreating below.
    /// </summary>
    public virtual DbSet<AjusteInventario> AjusteInventario { get; set; }

    public virtual DbSet<AjusteInventarioRenglones> AjusteInventarioRenglones { get; set; }

    public virtual DbSet<AjusteInventarioTomas> AjusteInventarioTomas { get; set; }

    public virtual DbSet<Ambientes> Ambientes { get; set; }

    public virtual DbSet<ArchivosExternos> ArchivosExternos { get; set; }

    public virtual DbSet<AreasComanda> AreasComanda { get; set; }

    public virtual DbSet<Bancos> Bancos { get; set; }

    public virtual DbSet<Barcodes> Barcodes { get; set; }

    public virtual DbSet<Cajas> Cajas { get; set; }

    public virtual DbSet<Cantidades> Cantidades { get; set; }

    public virtual DbSet<CantidadesPatrones> CantidadesPatrones { get; set; }

    public virtual DbSet<ChequeoInventario> ChequeoInventario { get; set; }

    public virtual DbSet<ChequeoInventarioRenglones> ChequeoInventarioRenglones { get; set; }

    public virtual DbSet<CiclosSeriales> CiclosSeriales { get; set; }

    public virtual DbSet<Clientes> Clientes { get; set; }

    public virtual DbSet<ClientesSedes> ClientesSedes { get; set; }

    public virtual DbSet<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; }

    public virtual DbSet<Comandas> Comandas { get; set; }

    public virtual DbSet<Companias> Companias { get; set; }

    public virtual DbSet<CompaniasResponsabilidades> CompaniasResponsabilidades { get; set; }

    public virtual DbSet<CompaniasSede> CompaniasSede { get; set; }

    public virtual DbSet<Compras> Compras { get; set; }

    public virtual DbSet<ComprasImpuestos> ComprasImpuestos { get; set; }

    public virtual DbSet<CorrelativoNumerosControl> CorrelativoNumerosControl { get; set; }

    public virtual DbSet<CorrelativosJornadas> CorrelativosJornadas { get; set; }

    public virtual DbSet<CuentasBancos> CuentasBancos { get; set; }

    public virtual DbSet<DatosItemsB2b> DatosItemsB2b { get; set; }

    public virtual DbSet<Departamentos> Departamentos { get; set; }

    public virtual DbSet<DepartamentosAreasComanda> DepartamentosAreasComanda { get; set; }

    public virtual DbSet<Depositos> Depositos { get; set; }

    public virtual DbSet<DetalleArbol> DetalleArbol { get; set; }

    public virtual DbSet<DireccionesComunidades> DireccionesComunidades { get; set; }

    public virtual DbSet<DireccionesEstados> DireccionesEstados { get; set; }

    public virtual DbSet<DireccionesMunicipios> DireccionesMunicipios { get; set; }

    public virtual DbSet<DireccionesPaises> DireccionesPaises { get; set; }

    public virtual DbSet<DireccionesParroquias> DireccionesParroquias { get; set; }

    public virtual DbSet<Documentos> Documentos { get; set; }

    public virtual DbSet<DocumentosExtEc> DocumentosExtEc { get; set; }

    public virtual DbSet<DocumentosUbl> DocumentosUbl { get; set; }

    public virtual DbSet<DocumentosUblDestinosEnvios> DocumentosUblDestinosEnvios { get; set; }

    public virtual DbSet<DocumentosUblEnvios> DocumentosUblEnvios { get; set; }

    public virtual DbSet<DocumentosUblEnviosMensajes> DocumentosUblEnviosMensajes { get; set; }

    public virtual DbSet<DocumentosUblPeriodosContigencia> DocumentosUblPeriodosContigencia { get; set; }

    public virtual DbSet<EsquemasComisiones> EsquemasComisiones { get; set; }

    public virtual DbSet<EstacionesDeTrabajo> EstacionesDeTrabajo { get; set; }

    public virtual DbSet<FormasDePago> FormasDePago { get; set; }

    public virtual DbSet<FormasDePagoImpuestos> FormasDePagoImpuestos { get; set; }

    public virtual DbSet<GruposPermisos> GruposPermisos { get; set; }

    public virtual DbSet<Imagenes> Imagenes { get; set; }

    public virtual DbSet<Impuestos> Impuestos { get; set; }

    public virtual DbSet<InstanciaDb> InstanciaDb { get; set; }

    public virtual DbSet<Inventarios> Inventarios { get; set; }

    public virtual DbSet<ItemCompuestoDetalle> ItemCompuestoDetalle { get; set; }

    public virtual DbSet<ItemCompuestoDetalleOpciones> ItemCompuestoDetalleOpciones { get; set; }

    public virtual DbSet<ItemMateriaPrima> ItemMateriaPrima { get; set; }

    public virtual DbSet<Items> Items { get; set; }

    public virtual DbSet<ItemsComisionesVentas> ItemsComisionesVentas { get; set; }

    public virtual DbSet<ItemsEnvasados> ItemsEnvasados { get; set; }

    public virtual DbSet<ItemsSolicitudAgregar> ItemsSolicitudAgregar { get; set; }

    public virtual DbSet<ItemsUnidades> ItemsUnidades { get; set; }

    public virtual DbSet<ItemsUnidadesInv> ItemsUnidadesInv { get; set; }

    public virtual DbSet<ItemsUnidadesInvCapas> ItemsUnidadesInvCapas { get; set; }

    public virtual DbSet<JornadaCaja> JornadaCaja { get; set; }

    public virtual DbSet<ListaDePrecios> ListaDePrecios { get; set; }

    public virtual DbSet<LoteTransporteSubida> LoteTransporteSubida { get; set; }

    public virtual DbSet<Marcas> Marcas { get; set; }

    public virtual DbSet<Mesas> Mesas { get; set; }

    public virtual DbSet<Monedas> Monedas { get; set; }

    public virtual DbSet<MovimientoBancos> MovimientoBancos { get; set; }

    public virtual DbSet<MovimientoCaja> MovimientoCaja { get; set; }

    public virtual DbSet<MovimientoCuenta> MovimientoCuenta { get; set; }

    /// <summary>
    /// MovimientoInventarioA is the principal for most movement detail tables:
    /// MovimientoInventarioAComanderasDestino, MovimientoInventarioAVariantes,
    /// MovimientoInventarioCompuestoDetalleA, MovimientoInventarioImpuestosA,
    /// MovimientoInventarioPatronesA, MovimientoInventarioSerialesA, ItemsEnvasados and
    /// TercerosEquiposVendidos all point at its IdMovimientoInventario.
    /// </summary>
    public virtual DbSet<MovimientoInventarioA> MovimientoInventarioA { get; set; }

    public virtual DbSet<MovimientoInventarioAComanderasDestino> MovimientoInventarioAComanderasDestino { get; set; }

    public virtual DbSet<MovimientoInventarioAVariantes> MovimientoInventarioAVariantes { get; set; }

    public virtual DbSet<MovimientoInventarioCompuestoDetalleA> MovimientoInventarioCompuestoDetalleA { get; set; }

    public virtual DbSet<MovimientoInventarioImpuestosA> MovimientoInventarioImpuestosA { get; set; }

    public virtual DbSet<MovimientoInventarioPatronesA> MovimientoInventarioPatronesA { get; set; }

    public virtual DbSet<MovimientoInventarioSerialesA> MovimientoInventarioSerialesA { get; set; }

    public virtual DbSet<PagosNotificados> PagosNotificados { get; set; }

    public virtual DbSet<Permisos> Permisos { get; set; }

    public virtual DbSet<Personal> Personal { get; set; }

    public virtual DbSet<PersonalCompaniaSede> PersonalCompaniaSede { get; set; }

    public virtual DbSet<PlantillasImpresion> PlantillasImpresion { get; set; }

    public virtual DbSet<Pos03Botones> Pos03Botones { get; set; }

    public virtual DbSet<Precios> Precios { get; set; }

    public virtual DbSet<Prioridades> Prioridades { get; set; }

    public virtual DbSet<Proveedores> Proveedores { get; set; }

    public virtual DbSet<Puntos> Puntos { get; set; }

    public virtual DbSet<PuntosDePago> PuntosDePago { get; set; }

    public virtual DbSet<RequisicionCompras> RequisicionCompras { get; set; }

    public virtual DbSet<RequisicionComprasArchivosExternos> RequisicionComprasArchivosExternos { get; set; }

    public virtual DbSet<RequisicionComprasDetalle> RequisicionComprasDetalle { get; set; }

    public virtual DbSet<RequisicionComprasSegmentos> RequisicionComprasSegmentos { get; set; }

    public virtual DbSet<Terceros> Terceros { get; set; }

    public virtual DbSet<TercerosEquiposVendidos> TercerosEquiposVendidos { get; set; }

    public virtual DbSet<Unidades> Unidades { get; set; }

    public virtual DbSet<Usuarios> Usuarios { get; set; }

    /// <summary>
    /// UsuariosPuntos is also the join entity behind the Puntos to Usuarios many-to-many, so rows
    /// written through this set show up in those collections once loaded, and the reverse.
    /// </summary>
    public virtual DbSet<UsuariosPuntos> UsuariosPuntos { get; set; }

    public virtual DbSet<Valores> Valores { get; set; }

    public virtual DbSet<ValoresCompaniaSede> ValoresCompaniaSede { get; set; }

    public virtual DbSet<VariantesVenta> VariantesVenta { get; set; }

    public virtual DbSet<VariantesVentaDetalles> VariantesVentaDetalles { get; set; }

    public virtual DbSet<Ventas> Ventas { get; set; }

    public virtual DbSet<VentasImpuestos> VentasImpuestos { get; set; }

    public virtual DbSet<VentasPedidosWeb> VentasPedidosWeb { get; set; }

    /// <summary>
    /// The Vista* sets map to keyless database views. They can be queried, but SaveChanges cannot
    /// insert, update or delete through them.
    /// </summary>
    public virtual DbSet<VistaArticulosVendidosGerencial> VistaArticulosVendidosGerencial { get; set; }

    public virtual DbSet<VistaCierreDeCaja> VistaCierreDeCaja { get; set; }

    public virtual DbSet<VistaComisionesTerceros> VistaComisionesTerceros { get; set; }

    public virtual DbSet<VistaItemDescripcion> VistaItemDescripcion { get; set; }

    public virtual DbSet<VistaMcpendientes> VistaMcpendientes { get; set; }

    public virtual DbSet<VistaMcsaldado> VistaMcsaldado { get; set; }

    public virtual DbSet<VistaVentasGerencial> VistaVentasGerencial { get; set; }

    /// <summary>
    /// EF Core calls this once per context type and caches the model, so every instance in the
    /// process shares the result. Each relationship is declared from the dependent side: HasOne
    /// names the principal, WithMany its collection of dependents, and HasForeignKey the
    /// dependent's columns, which are matched by position to the principal's key.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<AjusteInventario>(entity =>
        {
            entity.HasKey(e => e.IdAjuste);
            // IdCompania and IdSedeCompania are matched in this order to the CompaniasSede key
            // (IdCompania, IdCompaniaSede). Listing them the other way round would pair the
            // company value with the site column.
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.AjusteInventario).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdVentaAnuladaNavigation).WithMany(p => p.AjusteInventario).HasForeignKey(d => d.IdVentaAnulada);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.AjusteInventario).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.AjusteInventario).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<AjusteInventarioRenglones>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdAjusteNavigation).WithMany(p => p.AjusteInventarioRenglones).HasForeignKey(d => d.IdAjuste);
            // The four columns point a line at one ItemsUnidadesInvCapas row. That entity's key
            // lists the same four columns in the same order, which a composite foreign key
            // requires.
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.AjusteInventarioRenglones).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<AjusteInventarioTomas>(entity =>
        {
            // Seven-part key: one row per combination of IdArea, Inv, IdDeposito, IdItem,
            // IdUnidad, ItemCapaCodigo and Talla. A second row with the same seven values is a
            // duplicate key, so a repeated count for that combination has to update the existing
            // row.
            entity.HasKey(e => new { e.IdArea, e.Inv, e.IdDeposito, e.IdItem, e.IdUnidad, e.ItemCapaCodigo, e.Talla });
            // WithMany() with no argument makes these links one-way. The principals get no
            // collection of AjusteInventarioTomas rows, and the rows can only be reached from this
            // side.
            entity.HasOne(d => d.InvNavigation).WithMany().HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.ItemsUnidades).WithMany().HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        modelBuilder.Entity<Ambientes>(entity =>
        {
            entity.HasKey(e => e.IdAmbiente);
            entity.HasOne(d => d.FijarCajaNavigation).WithMany(p => p.Ambientes).HasForeignKey(d => d.FijarCaja);
            entity.HasOne(d => d.VariantePrincipalNavigation).WithMany(p => p.Ambientes).HasForeignKey(d => d.VariantePrincipal);
            // AmbientesPersonal has no class. EF Core stores its rows in a Dictionary property bag
            // holding the IdAmbiente and IdPersonal foreign keys, and adds or deletes join rows
            // when entries are added to or removed from the IdPersonal or IdAmbiente collections
            // before SaveChanges. The first lambda configures the Personal side and the second the
            // Ambientes side.
            entity.HasMany(d => d.IdPersonal).WithMany(p => p.IdAmbiente).UsingEntity<Dictionary<string, object>>("AmbientesPersonal", r => r.HasOne<Personal>().WithMany().HasForeignKey("IdPersonal"), l => l.HasOne<Ambientes>().WithMany().HasForeignKey("IdAmbiente"));
        });
        modelBuilder.Entity<ArchivosExternos>(entity =>
        {
            entity.HasKey(e => e.Id);
            // Because of the SQL default, EF Core leaves FechaSubida out of the INSERT when the
            // property still holds its CLR default. SQL Server then fills in the current time, and
            // EF Core reads the stored value back.
            entity.Property(e => e.FechaSubida).HasDefaultValueSql("(getdate())");
        });
        modelBuilder.Entity<AreasComanda>(entity =>
        {
            entity.HasKey(e => e.IdAreaComanda);
            // The join column toward Pos03Botones is named IdCategoria because that is the key
            // declared for Pos03Botones further down, not because of the navigation's name.
            entity.HasMany(d => d.Pos03Botones).WithMany(p => p.IdAreaComanda).UsingEntity<Dictionary<string, object>>("AreasComandaPos03Botones", r => r.HasOne<Pos03Botones>().WithMany().HasForeignKey("IdCategoria"), l => l.HasOne<AreasComanda>().WithMany().HasForeignKey("IdAreaComanda"));
        });
        modelBuilder.Entity<Bancos>(entity =>
        {
            entity.HasKey(e => e.Idbanco);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.Bancos).HasForeignKey(d => d.IdPais);
        });
        modelBuilder.Entity<Barcodes>(entity =>
        {
            // The barcode value itself is the key. One barcode therefore maps to exactly one
            // (IdItem, IdUnidad) pair, while an ItemsUnidades row can collect many barcodes.
            entity.HasKey(e => e.Barcode);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.Barcodes).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        modelBuilder.Entity<Cajas>(entity =>
        {
            entity.HasKey(e => e.IdCaja);
            entity.HasOne(d => d.CuentaBancariaEfectivoNavigation).WithMany(p => p.Cajas).HasForeignKey(d => d.CuentaBancariaEfectivo);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.Cajas).HasForeignKey(d => d.MonedaExtranjera);
            // Cajas has two independent property-bag join tables. CajasFormasDePago holds IdCaja
            // and IdFormaDePago, and CajasPuntosDePago holds IdCaja and IdPuntoDePago. Each one is
            // maintained through its own pair of collections.
            entity.HasMany(d => d.IdFormaDePago).WithMany(p => p.IdCaja).UsingEntity<Dictionary<string, object>>("CajasFormasDePago", r => r.HasOne<FormasDePago>().WithMany().HasForeignKey("IdFormaDePago"), l => l.HasOne<Cajas>().WithMany().HasForeignKey("IdCaja"));
            entity.HasMany(d => d.IdPuntoDePago).WithMany(p => p.IdCaja).UsingEntity<Dictionary<string, object>>("CajasPuntosDePago", r => r.HasOne<PuntosDePago>().WithMany().HasForeignKey("IdPuntoDePago"), l => l.HasOne<Cajas>().WithMany().HasForeignKey("IdCaja"));
        });
        modelBuilder.Entity<Cantidades>(entity =>
        {
            // One row per Inv, IdDeposito, IdItem, IdUnidad and ItemCapaCodigo. For example, the
            // same item, unit and code in deposits 3 and 4 of inventory 1 are two rows, and both
            // point to the single ItemsUnidadesInvCapas row for that Inv, item, unit and code.
            entity.HasKey(e => new { e.Inv, e.IdDeposito, e.IdItem, e.IdUnidad, e.ItemCapaCodigo });
            entity.HasOne(d => d.IdDepositoNavigation).WithMany(p => p.Cantidades).HasForeignKey(d => d.IdDeposito);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Cantidades).HasForeignKey(d => d.Inv);
            // This foreign key drops IdDeposito from the row key and keeps the other four columns
            // in the principal's key order. Each ItemsUnidadesInvCapas row therefore gathers the
            // Cantidades rows of all its deposits.
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.Cantidades).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        // Only a key is configured. This method declares no relationship between size patterns and
        // movement lines.
        modelBuilder.Entity<CantidadesPatrones>(entity => entity.HasKey(e => e.IdPatron));
        modelBuilder.Entity<ChequeoInventario>(entity =>
        {
            entity.HasKey(e => e.IdChequeo);
            entity.HasOne(d => d.InvNavigation).WithMany().HasForeignKey(d => d.Inv);
            // This link is declared from the principal side. MovimientoInventarioA rows refer to a
            // ChequeoInventario through their IdChequeo column, with no navigation back from the
            // movement.
            entity.HasMany(d => d.MovimientoInventarioA).WithOne().HasForeignKey(d => d.IdChequeo);
        });
        modelBuilder.Entity<ChequeoInventarioRenglones>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdChequeoNavigation).WithMany(p => p.ChequeoInventarioRenglones).HasForeignKey(d => d.IdChequeo);
            // The lines use the same four-column foreign key into ItemsUnidadesInvCapas as
            // AjusteInventarioRenglones, but with no inverse collection on the principal.
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany().HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<CiclosSeriales>(entity =>
        {
            entity.HasKey(e => e.IdCiclo);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.CiclosSeriales).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<Clientes>(entity =>
        {
            entity.HasKey(e => e.IdCliente);
            entity.HasOne(d => d.ListaDePreciosAsignadaNavigation).WithMany(p => p.Clientes).HasForeignKey(d => d.ListaDePreciosAsignada);
        });
        modelBuilder.Entity<ClientesSedes>(entity =>
        {
            // ClientesSedes is keyed by IdCliente plus IdSede, so an IdSede value only has to be
            // unique within one IdCliente.
            entity.HasKey(e => new { e.IdCliente, e.IdSede });
            entity.HasOne(d => d.ClientesSedesDirecciones).WithOne(p => p.ClientesSedes).HasForeignKey<ClientesSedes>(d => new { d.IdCliente, d.IdSede });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ClientesSedes).HasForeignKey(d => d.IdCliente);
        });
        modelBuilder.Entity<ClientesSedesDirecciones>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdSede });
            entity.HasOne(d => d.ClientesSedes).WithOne(p => p.ClientesSedesDirecciones).HasForeignKey<ClientesSedesDirecciones>(d => new { d.IdCliente, d.IdSede });
            // IdPais and IdEstado are shared by four foreign keys here, into DireccionesPaises,
            // DireccionesEstados, DireccionesMunicipios and DireccionesParroquias. Changing
            // IdEstado alone re-points the Estados, Municipios and Parroquias links at once, and
            // each column combination has to exist in its table.
            entity.HasOne(d => d.DireccionesEstados).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => new { d.IdPais, d.IdEstado });
            entity.HasOne(d => d.DireccionesMunicipios).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio });
            entity.HasOne(d => d.DireccionesParroquias).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio, d.IdParroquia });
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => d.IdPais);
        });
        modelBuilder.Entity<Comandas>(entity => entity.HasKey(e => e.IdComanda));
        modelBuilder.Entity<Companias>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.Companias).HasForeignKey(d => d.IdMoneda);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.Companias).HasForeignKey(d => d.IdPais);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.Companias).HasForeignKey(d => d.IdProveedor);
        });
        modelBuilder.Entity<CompaniasResponsabilidades>(entity =>
        {
            // The same IdResponsabilidad can be recorded at most once per IdCompania.
            entity.HasKey(e => new { e.IdCompania, e.IdResponsabilidad });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.CompaniasResponsabilidades).HasForeignKey(d => d.IdCompania);
        });
        modelBuilder.Entity<CompaniasSede>(entity =>
        {
            // Sites are numbered within a company by the key (IdCompania, IdCompaniaSede).
            // Dependents name the second column IdSedeCompania, which works because composite
            // foreign keys match by position, not by name.
            entity.HasKey(e => new { e.IdCompania, e.IdCompaniaSede });
            // There are two separate links to ClientesSedes: one through IdCliente and
            // IdClienteSede, the other through VinculadoCliente and VinculadoClienteSede. Each has
            // its own inverse collection, so EF Core keeps them as distinct relationships.
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.CompaniasSedeClientesSedes).HasForeignKey(d => new { d.IdCliente, d.IdClienteSede });
            entity.HasOne(d => d.ClientesSedesNavigation).WithMany(p => p.CompaniasSedeClientesSedesNavigation).HasForeignKey(d => new { d.VinculadoCliente, d.VinculadoClienteSede });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.CompaniasSede).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.DireccionesParroquias).WithMany(p => p.CompaniasSede).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio, d.IdParroquia });
            // Inv links the site to the same principal whose collections also hold the Cantidades,
            // Precios, Ventas and Depositos rows that carry an Inv column.
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.CompaniasSede).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<Compras>(entity =>
        {
            entity.HasKey(e => e.IdCompra);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.Compras).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.Compras).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Compras).HasForeignKey(d => d.Inv);
            // MonedaExtranjera and MonedaTransaccion point at the same principal. Each has its own
            // inverse collection there, so EF Core models them as two relationships rather than
            // one.
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.ComprasMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.ComprasMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<ComprasImpuestos>(entity =>
        {
            // One row per IdCompra and IdImpuesto. Adding the same tax to a purchase twice is a
            // duplicate key.
            entity.HasKey(e => new { e.IdCompra, e.IdImpuesto });
            entity.HasOne(d => d.IdCompraNavigation).WithMany(p => p.ComprasImpuestos).HasForeignKey(d => d.IdCompra);
            entity.HasOne(d => d.IdImpuestoNavigation).WithMany(p => p.ComprasImpuestos).HasForeignKey(d => d.IdImpuesto);
        });
        // Five-part key: each distinct combination of IdCompania, IdSedeCompania, IdDocumento,
        // Serie and IdSegmento has its own row, and no relationships are declared for it.
        modelBuilder.Entity<CorrelativoNumerosControl>(entity => entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdDocumento, e.Serie, e.IdSegmento }));
        modelBuilder.Entity<CorrelativosJornadas>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<CuentasBancos>(entity =>
        {
            entity.HasKey(e => e.IdCb);
            entity.HasOne(d => d.MonedaNavigation).WithMany(p => p.CuentasBancos).HasForeignKey(d => d.Moneda);
        });
        modelBuilder.Entity<DatosItemsB2b>(entity =>
        {
            // Orden numbers the DatosItemsB2b rows within one IdItem, so the same Orden may repeat
            // across different items.
            entity.HasKey(e => new { e.IdItem, e.Orden });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.DatosItemsB2b).HasForeignKey(d => d.IdItem);
        });
        modelBuilder.Entity<Departamentos>(entity =>
        {
            entity.HasKey(e => e.IdDepartamento);
            // The foreign key column is PublicacionCarpetaCategoria, while the principal
            // Pos03Botones is keyed by IdCategoria. A non-null value has to match an existing
            // IdCategoria.
            entity.HasOne(d => d.Pos03Botones).WithMany(p => p.Departamentos).HasForeignKey(d => d.PublicacionCarpetaCategoria);
            entity.HasOne(d => d.ServicioServidorPredeterminadoNavigation).WithMany(p => p.Departamentos).HasForeignKey(d => d.ServicioServidorPredeterminado);
        });
        modelBuilder.Entity<DepartamentosAreasComanda>(entity =>
        {
            // One row per combination of IdDepartamento, IdAmbiente and IdAreaComanda. Each of the
            // three key columns is also a foreign key to its own table.
            entity.HasKey(e => new { e.IdDepartamento, e.IdAmbiente, e.IdAreaComanda });
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.DepartamentosAreasComanda).HasForeignKey(d => d.IdAmbiente);
            entity.HasOne(d => d.IdAreaComandaNavigation).WithMany(p => p.DepartamentosAreasComanda).HasForeignKey(d => d.IdAreaComanda);
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.DepartamentosAreasComanda).HasForeignKey(d => d.IdDepartamento);
        });
        modelBuilder.Entity<Depositos>(entity =>
        {
            entity.HasKey(e => e.IdDeposito);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.Depositos).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Depositos).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<DetalleArbol>(entity => entity.HasKey(e => new { e.IdCategoria, e.IdModulo }));
        modelBuilder.Entity<DireccionesComunidades>(entity =>
        {
            // Each address level extends its parent's key by one column: DireccionesPaises
            // (IdPais), then DireccionesEstados (+IdEstado), DireccionesMunicipios (+IdMunicipio),
            // DireccionesParroquias (+IdParroquia) and this table (+IdComunidad). Each foreign key
            // is the parent's full key, which is the row key minus its last column.
            entity.HasKey(e => new { e.IdPais, e.IdEstado, e.IdMunicipio, e.IdParroquia, e.IdComunidad });
            entity.HasOne(d => d.DireccionesParroquias).WithMany().HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio, d.IdParroquia });
        });
        modelBuilder.Entity<DireccionesEstados>(entity =>
        {
            entity.HasKey(e => new { e.IdPais, e.IdEstado });
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.DireccionesEstados).HasForeignKey(d => d.IdPais);
        });
        modelBuilder.Entity<DireccionesMunicipios>(entity =>
        {
            entity.HasKey(e => new { e.IdPais, e.IdEstado, e.IdMunicipio });
            entity.HasOne(d => d.DireccionesEstados).WithMany(p => p.DireccionesMunicipios).HasForeignKey(d => new { d.IdPais, d.IdEstado });
        });
        modelBuilder.Entity<DireccionesPaises>(entity => entity.HasKey(e => e.IdPais));
        modelBuilder.Entity<DireccionesParroquias>(entity =>
        {
            entity.HasKey(e => new { e.IdPais, e.IdEstado, e.IdMunicipio, e.IdParroquia });
            // The same pattern applies here: a parish keyed (1, 2, 3, 7) points to the
            // DireccionesMunicipios row (1, 2, 3).
            entity.HasOne(d => d.DireccionesMunicipios).WithMany(p => p.DireccionesParroquias).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio });
        });
        modelBuilder.Entity<Documentos>(entity =>
        {
            entity.HasKey(e => e.IdFactura);
            entity.HasOne(d => d.DocumentosExtEc).WithMany().HasForeignKey(d => d.IdFactura);
            entity.HasOne(d => d.IdPeriodoContingenciaNavigation).WithMany(p => p.Documentos).HasForeignKey(d => d.IdPeriodoContingencia);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.Documentos).HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<DocumentosExtEc>(entity =>
        {
            // DocumentosExtEc uses IdFactura as both key and foreign key to Documentos. Each
            // document therefore has at most one row here, and a row cannot be saved without its
            // document.
            entity.HasKey(e => e.IdFactura);
            entity.HasOne(d => d.IdFacturaNavigation).WithOne(p => p.DocumentosExtEc).HasForeignKey<DocumentosExtEc>(d => d.IdFactura);
        });
        modelBuilder.Entity<DocumentosUbl>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdFacturaNavigation).WithMany(p => p.DocumentosUbl).HasForeignKey(d => d.IdFactura);
        });
        modelBuilder.Entity<DocumentosUblDestinosEnvios>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<DocumentosUblEnvios>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdDestinoNavigation).WithMany(p => p.DocumentosUblEnvios).HasForeignKey(d => d.IdDestino);
            entity.HasOne(d => d.IdDocumentoUblNavigation).WithMany(p => p.DocumentosUblEnvios).HasForeignKey(d => d.IdDocumentoUbl);
        });
        modelBuilder.Entity<DocumentosUblEnviosMensajes>(entity =>
        {
            // IdMensaje only has to be unique within one IdEnvio, because the key pairs the two.
            entity.HasKey(e => new { e.IdEnvio, e.IdMensaje });
            entity.HasOne(d => d.IdEnvioNavigation).WithMany(p => p.DocumentosUblEnviosMensajes).HasForeignKey(d => d.IdEnvio);
        });
        modelBuilder.Entity<DocumentosUblPeriodosContigencia>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.DocumentosUblPeriodosContigencia).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        modelBuilder.Entity<EsquemasComisiones>(entity =>
        {
            // The key starts with the company site columns, IdCompania and IdSedeCompania, which
            // double as the CompaniasSede foreign key. IdEsquema therefore only has to be unique
            // within one site.
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdEsquema });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.EsquemasComisiones).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            // This property-bag join needs three columns on the EsquemasComisiones side, named in
            // that key's order, plus one IdTercero column for Terceros.
            entity.HasMany(d => d.IdTercero).WithMany(p => p.EsquemasComisiones).UsingEntity<Dictionary<string, object>>("EsquemasComisionesTerceros", r => r.HasOne<Terceros>().WithMany().HasForeignKey("IdTercero"), l => l.HasOne<EsquemasComisiones>().WithMany().HasForeignKey("IdCompania", "IdSedeCompania", "IdEsquema"));
        });
        modelBuilder.Entity<EstacionesDeTrabajo>(entity => entity.HasKey(e => e.IdEstacion));
        modelBuilder.Entity<FormasDePago>(entity =>
        {
            entity.HasKey(e => e.IdFormaDePago);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.FormasDePago).HasForeignKey(d => d.MonedaExtranjera);
        });
        modelBuilder.Entity<FormasDePagoImpuestos>(entity =>
        {
            // Four-part key. Only IdCompania and IdSedeCompania are tied to a principal in this
            // method, so IdFormaDePago and IdImpuestoPago are plain key columns in this model.
            entity.HasKey(e => new { e.IdFormaDePago, e.IdCompania, e.IdSedeCompania, e.IdImpuestoPago });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.FormasDePagoImpuestos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        // No single id exists: a row is identified by GrupoPunto, GrupoOrigen and GrupoDelegado
        // together, and no relationships are declared.
        modelBuilder.Entity<GruposPermisos>(entity => entity.HasKey(e => new { e.GrupoPunto, e.GrupoOrigen, e.GrupoDelegado }));
        modelBuilder.Entity<Imagenes>(entity =>
        {
            entity.HasKey(e => e.IdImagen);
            // If GlobalId is left at its CLR default, EF Core omits it from the INSERT, newid()
            // supplies the value, and EF Core reads it back.
            entity.Property(e => e.GlobalId).HasDefaultValueSql("(newid())");
        });
        modelBuilder.Entity<Impuestos>(entity => entity.HasKey(e => e.IdImpuesto));
        modelBuilder.Entity<InstanciaDb>(entity =>
        {
            entity.HasKey(e => e.InstanciaDb1);
            // C# does not allow a member named like its enclosing type, so the property is
            // InstanciaDb1. HasColumnName maps it back to the InstanciaDB column.
            entity.Property(e => e.InstanciaDb1).HasColumnName("InstanciaDB");
        });
        modelBuilder.Entity<Inventarios>(entity =>
        {
            entity.HasKey(e => e.IdInventario);
            // Creado gets the database time on insert when it is left unset. Later updates do not
            // refresh it.
            entity.Property(e => e.Creado).HasDefaultValueSql("(getdate())");
        });
        modelBuilder.Entity<ItemCompuestoDetalle>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.IdRenglon });
            // IdItem and IdRenglon both point at the same principal, each with its own inverse
            // collection, so one item can appear on either side. The key (IdItem, IdRenglon)
            // allows each pair once.
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemCompuestoDetalleIdItemNavigation).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdRenglonNavigation).WithMany(p => p.ItemCompuestoDetalleIdRenglonNavigation).HasForeignKey(d => d.IdRenglon);
            entity.HasOne(d => d.PrecioUnitarioMonedaNavigation).WithMany(p => p.ItemCompuestoDetalle).HasForeignKey(d => d.PrecioUnitarioMoneda);
        });
        modelBuilder.Entity<ItemCompuestoDetalleOpciones>(entity =>
        {
            entity.HasKey(e => new { e.IdOpcion, e.IdItem });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemCompuestoDetalleOpciones).HasForeignKey(d => d.IdItem);
        });
        modelBuilder.Entity<ItemMateriaPrima>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.IdUnidad, e.IdItemMp, e.IdUnidadMp });
            // The key pairs (IdItem, IdUnidad) with (IdItemMp, IdUnidadMp). Each pair is a
            // two-column foreign key with a separate inverse collection, so the two roles stay
            // distinct even when they reach the same principal.
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.ItemMateriaPrimaItemsUnidades).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
            entity.HasOne(d => d.ItemsUnidadesNavigation).WithMany(p => p.ItemMateriaPrimaItemsUnidadesNavigation).HasForeignKey(d => new { d.IdItemMp, d.IdUnidadMp });
        });
        modelBuilder.Entity<Items>(entity =>
        {
            entity.HasKey(e => e.IdItem);
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.Items).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.IdMarcaNavigation).WithMany(p => p.Items).HasForeignKey(d => d.IdMarca);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.Items).HasForeignKey(d => d.MonedaExtranjera);
        });
        modelBuilder.Entity<ItemsComisionesVentas>(entity =>
        {
            // Seven-part key: one row per scheme (IdCompania, IdSedeCompania, IdEsquema), item
            // unit (IdItem, IdUnidad), IdLista and Segmento. The first three columns are also the
            // EsquemasComisiones foreign key.
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdEsquema, e.IdItem, e.IdUnidad, e.IdLista, e.Segmento });
            entity.HasOne(d => d.EsquemasComisiones).WithMany(p => p.ItemsComisionesVentas).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania, d.IdEsquema });
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.ItemsComisionesVentas).HasForeignKey(d => d.IdLista);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.ItemsComisionesVentas).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
            entity.HasOne(d => d.MonedaMontoNavigation).WithMany(p => p.ItemsComisionesVentas).HasForeignKey(d => d.MonedaMonto);
        });
        modelBuilder.Entity<ItemsEnvasados>(entity =>
        {
            entity.HasKey(e => e.IdItemEnvasado);
            // There are two five-column links into Cantidades. The first uses Inv, IdDeposito,
            // IdItem, IdUnidad and ItemCapaCodigo, the second the matching Envase columns, so one
            // row ties two Cantidades rows together. Both column sets follow the Cantidades key
            // order.
            entity.HasOne(d => d.Cantidades).WithMany().HasForeignKey(d => new { d.Inv, d.IdDeposito, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
            entity.HasOne(d => d.CantidadesNavigation).WithMany().HasForeignKey(d => new { d.InvEnvase, d.IdDepositoEnvase, d.IdItemEnvase, d.IdUnidadEnvase, d.ItemCapaCodigoEnvase });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.ItemsEnvasados).HasForeignKey(d => d.IdMovimientoInventario);
            entity.HasOne(d => d.PrecioMonedaExtranjeraNavigation).WithMany(p => p.ItemsEnvasados).HasForeignKey(d => d.PrecioMonedaExtranjera);
        });
        modelBuilder.Entity<ItemsSolicitudAgregar>(entity =>
        {
            entity.HasKey(e => e.IdSolicitud);
            entity.HasOne(d => d.IdItemResultanteNavigation).WithMany(p => p.ItemsSolicitudAgregar).HasForeignKey(d => d.IdItemResultante);
        });
        modelBuilder.Entity<ItemsUnidades>(entity =>
        {
            // (IdItem, IdUnidad) is the root key that the next two entities extend. Adding Inv
            // gives the ItemsUnidadesInv key, and adding ItemCapaCodigo after that gives the
            // four-column key that many stock, price and movement rows point to.
            entity.HasKey(e => new { e.IdItem, e.IdUnidad });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemsUnidades).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdUnidadNavigation).WithMany(p => p.ItemsUnidades).HasForeignKey(d => d.IdUnidad);
        });
        modelBuilder.Entity<ItemsUnidadesInv>(entity =>
        {
            entity.HasKey(e => new { e.Inv, e.IdItem, e.IdUnidad });
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.ItemsUnidadesInv).HasForeignKey(d => d.Inv);
            // The (IdItem, IdUnidad) part of this row's key is also the ItemsUnidades foreign key,
            // so the ItemsUnidades row has to exist before a row here can be saved.
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.ItemsUnidadesInv).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.ItemsUnidadesInv).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<ItemsUnidadesInvCapas>(entity =>
        {
            entity.HasKey(e => new { e.Inv, e.IdItem, e.IdUnidad, e.ItemCapaCodigo });
            // Each row belongs to the ItemsUnidadesInv row that shares its first three key
            // columns. For example, (1, A, UN, X) belongs to (1, A, UN).
            entity.HasOne(d => d.ItemsUnidadesInv).WithMany(p => p.ItemsUnidadesInvCapas).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad });
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.ItemsUnidadesInvCapas).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<JornadaCaja>(entity =>
        {
            entity.HasKey(e => e.IdJornada);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.JornadaCaja).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<ListaDePrecios>(entity => entity.HasKey(e => e.IdLista));
        modelBuilder.Entity<LoteTransporteSubida>(entity => entity.HasKey(e => e.IdLoteTransporte));
        modelBuilder.Entity<Marcas>(entity => entity.HasKey(e => e.IdMarca));
        modelBuilder.Entity<Mesas>(entity =>
        {
            // Mesas is keyed by IdAmbiente plus IdMesa, so IdMesa 5 can exist in several
            // ambientes.
            entity.HasKey(e => new { e.IdAmbiente, e.IdMesa });
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.Mesas).HasForeignKey(d => d.IdAmbiente);
        });
        modelBuilder.Entity<Monedas>(entity =>
        {
            entity.HasKey(e => e.IdMoneda);
            // The default applies only on insert. Updating other columns of a Monedas row later
            // does not refresh FactorConversionMercadoFecha.
            entity.Property(e => e.FactorConversionMercadoFecha).HasDefaultValueSql("(getdate())");
        });
        modelBuilder.Entity<MovimientoBancos>(entity =>
        {
            entity.HasKey(e => e.IdMovimiento);
            entity.HasOne(d => d.IdCbNavigation).WithMany(p => p.MovimientoBancos).HasForeignKey(d => d.IdCb);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoBancos).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<MovimientoCaja>(entity =>
        {
            entity.HasKey(e => e.IdMovimiento);
            entity.HasOne(d => d.IdCompraNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdCompra);
            entity.HasOne(d => d.IdJornadaNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdJornada);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdMovimientoCuenta);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdVenta);
            // MonedaExtranjera, MonedaExtranjeraTransaccionOrigen and MonedaTransaccion all point
            // at the same principal. Each has its own inverse collection, so they remain three
            // relationships.
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.MovimientoCajaMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaExtranjeraTransaccionOrigenNavigation).WithMany(p => p.MovimientoCajaMonedaExtranjeraTransaccionOrigenNavigation).HasForeignKey(d => d.MonedaExtranjeraTransaccionOrigen);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoCajaMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<MovimientoCuenta>(entity =>
        {
            entity.HasKey(e => e.IdMovimientoCuenta);
            // Doc1 and Doc2 are independent links to the same principal, each with its own
            // collection. One principal row can be Doc1 on some MovimientoCuenta rows and Doc2 on
            // others.
            entity.HasOne(d => d.Doc1Navigation).WithMany(p => p.MovimientoCuentaDoc1Navigation).HasForeignKey(d => d.Doc1);
            entity.HasOne(d => d.Doc2Navigation).WithMany(p => p.MovimientoCuentaDoc2Navigation).HasForeignKey(d => d.Doc2);
            entity.HasOne(d => d.IdCompraNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.IdCompra);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<MovimientoInventarioA>(entity =>
        {
            entity.HasKey(e => e.IdMovimientoInventario);
            entity.HasOne(d => d.ExtMonedaCostoNavigation).WithMany(p => p.MovimientoInventarioAExtMonedaCostoNavigation).HasForeignKey(d => d.ExtMonedaCosto);
            entity.HasOne(d => d.IdAjusteNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.IdAjuste);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.InfoPresentacionUnidadNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.InfoPresentacionUnidad);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.Inv);
            // Inv is used by two foreign keys: alone for InvNavigation, and as the first column of
            // the ItemsUnidadesInvCapas key. Both links therefore always read the same Inv value.
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoInventarioAMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.VendedorNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.Vendedor);
        });
        modelBuilder.Entity<MovimientoInventarioAComanderasDestino>(entity =>
        {
            // A movement can be listed for each IdAreaComanda at most once.
            entity.HasKey(e => new { e.IdMovimientoInventario, e.IdAreaComanda });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioAComanderasDestino).HasForeignKey(d => d.IdMovimientoInventario);
        });
        modelBuilder.Entity<MovimientoInventarioAVariantes>(entity =>
        {
            // Orden numbers the MovimientoInventarioAVariantes rows within one movement and only
            // has to be unique there.
            entity.HasKey(e => new { e.IdMovimientoInventario, e.Orden });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioAVariantes).HasForeignKey(d => d.IdMovimientoInventario);
        });
        modelBuilder.Entity<MovimientoInventarioCompuestoDetalleA>(entity =>
        {
            // This table uses a single Id key, so nothing in the key stops the same
            // ItemsUnidadesInvCapas row from appearing on several lines of one movement.
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioCompuestoDetalleA).HasForeignKey(d => d.IdMovimientoInventario);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.MovimientoInventarioCompuestoDetalleA).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<MovimientoInventarioImpuestosA>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.IdImpuesto });
            entity.HasOne(d => d.IdImpuestoNavigation).WithMany(p => p.MovimientoInventarioImpuestosA).HasForeignKey(d => d.IdImpuesto);
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioImpuestosA).HasForeignKey(d => d.IdMovimientoInventario);
        });
        modelBuilder.Entity<MovimientoInventarioPatronesA>(entity =>
        {
            // A movement can carry each IdPatron at most once.
            entity.HasKey(e => new { e.IdMovimientoInventario, e.IdPatron });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioPatronesA).HasForeignKey(d => d.IdMovimientoInventario);
        });
        modelBuilder.Entity<MovimientoInventarioSerialesA>(entity =>
        {
            // Key (IdMovimientoInventario, Serial): a serial can appear once per movement but may
            // repeat across movements. All four links use an empty WithMany(), so their principals
            // have no collections of these rows.
            entity.HasKey(e => new { e.IdMovimientoInventario, e.Serial });
            entity.HasOne(d => d.IdCicloNavigation).WithMany().HasForeignKey(d => d.IdCiclo);
            entity.HasOne(d => d.IdItemCompuestoNavigation).WithMany().HasForeignKey(d => d.IdItemCompuesto);
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany().HasForeignKey(d => d.IdMovimientoInventario);
            entity.HasOne(d => d.InvNavigation).WithMany().HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<PagosNotificados>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdArchivoExternoNavigation).WithMany(p => p.PagosNotificados).HasForeignKey(d => d.IdArchivoExterno);
            entity.HasOne(d => d.IdCbNavigation).WithMany(p => p.PagosNotificados).HasForeignKey(d => d.IdCb);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.PagosNotificados).HasForeignKey(d => d.IdCliente);
            // Moneda and TasaDeCambioMoneda point at the same principal with distinct inverse
            // collections, which keeps the two currency columns as separate relationships.
            entity.HasOne(d => d.MonedaNavigation).WithMany(p => p.PagosNotificadosMonedaNavigation).HasForeignKey(d => d.Moneda);
            entity.HasOne(d => d.TasaDeCambioMonedaNavigation).WithMany(p => p.PagosNotificadosTasaDeCambioMonedaNavigation).HasForeignKey(d => d.TasaDeCambioMoneda);
        });
        modelBuilder.Entity<Permisos>(entity =>
        {
            // Four-part key: granting the same Permiso in the same IdModulo to the same
            // GrupoCliente and IdGrupo twice is a duplicate key.
            entity.HasKey(e => new { e.GrupoCliente, e.IdGrupo, e.Permiso, e.IdModulo });
            entity.Property(e => e.Creado).HasDefaultValueSql("(getdate())");
        });
        modelBuilder.Entity<Personal>(entity => entity.HasKey(e => e.IdPersonal));
        modelBuilder.Entity<PersonalCompaniaSede>(entity =>
        {
            entity.HasKey(e => new { e.IdPersonal, e.IdCompania, e.IdSedeCompania });
            entity.Property(e => e.Creado).HasDefaultValueSql("(getdate())");
            // These properties map to underscore column names that differ from the property names.
            // Renaming either side means updating this mapping.
            entity.Property(e => e.EstadoServicio).HasColumnName("Estado_Servicio");
            entity.Property(e => e.TablaComisionServicio).HasColumnName("TablaComision_Servicio");
            entity.Property(e => e.EstadoVenta).HasColumnName("Estado_Venta");
            entity.Property(e => e.TablaComisionVenta).HasColumnName("TablaComision_Venta");
            entity.Property(e => e.EstadoTransportista).HasColumnName("Estado_Transportista");
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.PersonalCompaniaSede).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.PersonalCompaniaSede).HasForeignKey(d => d.IdPersonal);
        });
        modelBuilder.Entity<PlantillasImpresion>(entity => entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdModulo, e.IdReporte }));
        modelBuilder.Entity<Pos03Botones>(entity =>
        {
            entity.HasKey(e => e.IdCategoria);
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.Pos03Botones).HasForeignKey(d => d.IdAmbiente);
            // The join table Pos03BotonesVariantesVenta holds IdCategoria and IdVariante.
            // IdCategoria is used because it is the Pos03Botones key.
            entity.HasMany(d => d.IdVariante).WithMany(p => p.Pos03Botones).UsingEntity<Dictionary<string, object>>("Pos03BotonesVariantesVenta", r => r.HasOne<VariantesVenta>().WithMany().HasForeignKey("IdVariante"), l => l.HasOne<Pos03Botones>().WithMany().HasForeignKey("IdCategoria"));
        });
        modelBuilder.Entity<Precios>(entity =>
        {
            // The key is the four-column ItemsUnidadesInvCapas key with IdLista inserted after
            // Inv, so each ItemsUnidadesInvCapas row has at most one Precios row per list. The
            // foreign key below picks Inv, IdItem, IdUnidad and ItemCapaCodigo back out in the
            // principal's order.
            entity.HasKey(e => new { e.Inv, e.IdLista, e.IdItem, e.IdUnidad, e.ItemCapaCodigo });
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.Precios).HasForeignKey(d => d.IdLista);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Precios).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.Precios).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.PreciosMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.PreciosMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
        });
        // Id es el valor de PribeBex.Base.Tipos.Prioridad (Baja = 0), no lo genera la base de datos.
        modelBuilder.Entity<Prioridades>(entity => { entity.HasKey(e => e.Id); entity.Property(e => e.Id).ValueGeneratedNever(); });
        modelBuilder.Entity<Proveedores>(entity => entity.HasKey(e => e.IdProveedor));
        modelBuilder.Entity<Puntos>(entity =>
        {
            entity.HasKey(e => e.IdPunto);
            // Both dates take the database time on insert when left at their CLR default. Later
            // updates leave them unchanged.
            entity.Property(e => e.FechaCreacion).HasDefaultValueSql("(getdate())");
            entity.Property(e => e.FechaInicioReportes).HasDefaultValueSql("(getdate())");
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.Puntos).HasForeignKey(d => new { d.IdCliente, d.IdSede });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.Puntos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            // This many-to-many uses the UsuariosPuntos class instead of a property bag. Join rows
            // can therefore also be read or written directly through its DbSet, and its key is
            // configured separately below.
            entity.HasMany(d => d.IdUsuario).WithMany(p => p.IdPunto).UsingEntity<UsuariosPuntos>(r => r.HasOne<Usuarios>().WithMany().HasForeignKey(j => j.IdUsuario), l => l.HasOne<Puntos>().WithMany().HasForeignKey(j => j.IdPunto));
        });
        modelBuilder.Entity<PuntosDePago>(entity =>
        {
            entity.HasKey(e => e.IdPunto);
            entity.HasOne(d => d.IdCbdestinoNavigation).WithMany(p => p.PuntosDePago).HasForeignKey(d => d.IdCbdestino);
        });
        modelBuilder.Entity<RequisicionCompras>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.Property(e => e.GlobalId).HasDefaultValueSql("(newid())");
            // The destination site is linked through IdCompaniaDestino and IdSedeCompaniaDestino,
            // matched by position to the CompaniasSede key.
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.RequisicionCompras).HasForeignKey(d => new { d.IdCompaniaDestino, d.IdSedeCompaniaDestino });
            entity.HasOne(d => d.MontoEstimadoMonedaNavigation).WithMany(p => p.RequisicionCompras).HasForeignKey(d => d.MontoEstimadoMoneda);
            entity.HasOne(d => d.PrioridadNavigation).WithMany(p => p.RequisicionCompras).HasForeignKey(d => d.Prioridad);
            entity.HasOne(d => d.SegmentoNavigation).WithMany(p => p.RequisicionCompras).HasForeignKey(d => d.Segmento);
        });
        modelBuilder.Entity<RequisicionComprasArchivosExternos>(entity =>
        {
            // Each IdArchivoExterno can be attached to a given IdRequisicionCompra at most once.
            entity.HasKey(e => new { e.IdRequisicionCompra, e.IdArchivoExterno });
            entity.HasOne(d => d.IdArchivoExternoNavigation).WithMany(p => p.RequisicionComprasArchivosExternos).HasForeignKey(d => d.IdArchivoExterno);
            entity.HasOne(d => d.IdRequisicionCompraNavigation).WithMany(p => p.RequisicionComprasArchivosExternos).HasForeignKey(d => d.IdRequisicionCompra);
        });
        modelBuilder.Entity<RequisicionComprasDetalle>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.RequisicionComprasDetalle).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.IdRequisicionCompraNavigation).WithMany(p => p.RequisicionComprasDetalle).HasForeignKey(d => d.IdRequisicionCompra);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.RequisicionComprasDetalle).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        modelBuilder.Entity<RequisicionComprasSegmentos>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<Terceros>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.Property(e => e.Creado).HasDefaultValueSql("(getdate())");
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.Terceros).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.RecibirPagoBancoNavigation).WithMany(p => p.Terceros).HasForeignKey(d => d.RecibirPagoBanco);
        });
        modelBuilder.Entity<TercerosEquiposVendidos>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.ComisionGeneradaMonedaNavigation).WithMany(p => p.TercerosEquiposVendidos).HasForeignKey(d => d.ComisionGeneradaMoneda);
            // The scheme is reached through IdCompania, IdSedeCompania and IdEsquemaComision, with
            // the last column standing in the IdEsquema position of the EsquemasComisiones key.
            entity.HasOne(d => d.EsquemasComisiones).WithMany(p => p.TercerosEquiposVendidos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania, d.IdEsquemaComision });
            entity.HasOne(d => d.IdCompraNavigation).WithMany(p => p.TercerosEquiposVendidos).HasForeignKey(d => d.IdCompra);
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.TercerosEquiposVendidos).HasForeignKey(d => d.IdMovimientoInventario);
            entity.HasOne(d => d.IdTerceroNavigation).WithMany(p => p.TercerosEquiposVendidos).HasForeignKey(d => d.IdTercero);
        });
        modelBuilder.Entity<Unidades>(entity => entity.HasKey(e => e.IdUnidad));
        modelBuilder.Entity<Usuarios>(entity =>
        {
            entity.HasKey(e => e.IdUsuario);
            entity.HasOne(d => d.AsignarVendedorNavigation).WithMany(p => p.Usuarios).HasForeignKey(d => d.AsignarVendedor);
        });
        modelBuilder.Entity<UsuariosPuntos>(entity =>
        {
            // An IdUsuario can be linked to an IdPunto at most once. This is the same table that
            // the Puntos many-to-many writes to.
            entity.HasKey(e => new { e.IdUsuario, e.IdPunto });
            entity.HasOne(d => d.IdPuntoNavigation).WithMany().HasForeignKey(d => d.IdPunto);
        });
        modelBuilder.Entity<Valores>(entity => entity.HasKey(e => e.IdVariable));
        modelBuilder.Entity<ValoresCompaniaSede>(entity =>
        {
            // One row per company site and IdVariable, whereas Valores is keyed by IdVariable
            // alone.
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdVariable });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.ValoresCompaniaSede).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        modelBuilder.Entity<VariantesVenta>(entity => entity.HasKey(e => e.IdVariante));
        modelBuilder.Entity<VariantesVentaDetalles>(entity =>
        {
            // Orden only has to be unique within one IdVariante.
            entity.HasKey(e => new { e.IdVariante, e.Orden });
            entity.HasOne(d => d.IdVarianteNavigation).WithMany(p => p.VariantesVentaDetalles).HasForeignKey(d => d.IdVariante);
        });
        modelBuilder.Entity<Ventas>(entity =>
        {
            entity.HasKey(e => e.IdVenta);
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.Ventas).HasForeignKey(d => new { d.IdCliente, d.IdSede });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.Ventas).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            // The deposit link uses the IdDepositoMvc column, not a column named IdDeposito.
            entity.HasOne(d => d.Depositos).WithMany(p => p.Ventas).HasForeignKey(d => d.IdDepositoMvc);
            entity.HasOne(d => d.FormaDePagoSugeridoNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.FormaDePagoSugerido);
            entity.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.VentasIdUsuarioNavigation).HasForeignKey(d => d.IdUsuario);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.Inv);
            // Each currency and person link uses its own inverse collection on the principal, so
            // EF Core keeps every one of these columns as its own relationship.
            entity.HasOne(d => d.MonedaExtranjeraUtilizadaNavigation).WithMany(p => p.VentasMonedaExtranjeraUtilizadaNavigation).HasForeignKey(d => d.MonedaExtranjeraUtilizada);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.VentasMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.PropinaMonedaExtranjeraNavigation).WithMany(p => p.VentasPropinaMonedaExtranjeraNavigation).HasForeignKey(d => d.PropinaMonedaExtranjera);
            entity.HasOne(d => d.TransportistaNavigation).WithMany(p => p.VentasTransportistaNavigation).HasForeignKey(d => d.Transportista);
            entity.HasOne(d => d.VentasPedidosWeb).WithMany().HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<VentasImpuestos>(entity =>
        {
            entity.HasKey(e => new { e.IdVenta, e.IdImpuesto });
            entity.HasOne(d => d.IdImpuestoNavigation).WithMany(p => p.VentasImpuestos).HasForeignKey(d => d.IdImpuesto);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.VentasImpuestos).HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<VentasPedidosWeb>(entity =>
        {
            // IdVenta is both key and foreign key here, so each Ventas row has at most one
            // VentasPedidosWeb row, sharing the same IdVenta value.
            entity.HasKey(e => e.IdVenta);
            entity.HasOne(d => d.IdVentaNavigation).WithOne(p => p.VentasPedidosWeb).HasForeignKey<VentasPedidosWeb>(d => d.IdVenta);
        });
        // Keyless view mappings: EF Core only reads these, returns the rows untracked, and keeps
        // duplicate rows because no key identifies them.
        modelBuilder.Entity<VistaArticulosVendidosGerencial>(entity => entity.HasNoKey().ToView("VistaArticulosVendidosGerencial"));
        modelBuilder.Entity<VistaCierreDeCaja>(entity => entity.HasNoKey().ToView("VistaCierreDeCaja"));
        modelBuilder.Entity<VistaComisionesTerceros>(entity => entity.HasNoKey().ToView("VistaComisionesTerceros"));
        modelBuilder.Entity<VistaItemDescripcion>(entity => entity.HasNoKey().ToView("VistaItemDescripcion"));
        modelBuilder.Entity<VistaMcpendientes>(entity => entity.HasNoKey().ToView("VistaMcpendientes"));
        modelBuilder.Entity<VistaMcsaldado>(entity => entity.HasNoKey().ToView("VistaMcsaldado"));
        modelBuilder.Entity<VistaVentasGerencial>(entity => entity.HasNoKey().ToView("VistaVentasGerencial"));
        // FechaDb only carries the result of SELECT GETDATE(); it has no key and is never tracked.
        modelBuilder.Entity<FechaDb>(e => e.HasNoKey());
        // This call runs after every entity above is configured, so whatever it applies sees the
        // final entities and properties. Configuration placed after this call would not be seen by
        // it.
        ConvencionesSqlServer.Aplicar(modelBuilder);
    }
}
