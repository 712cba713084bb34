/*
 * Configures the EF Core model of MivonexContext in one long OnModelCreating. Each block sets the
 * primary key of one entity, single or composite, and wires its foreign keys to a reference
 * navigation on the dependent and, usually, a collection on the principal. EF pairs the columns of
 * a composite foreign key with the principal key by position, so the order inside each anonymous
 * type matters. Many-to-many links without a class of their own use Dictionary<string, object>
 * join entities, and the Vista* types are keyless and mapped to views. After all the blocks, the
 * partial hook runs and then ConvencionesSqlServer.Aplicar.
 */
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Keys and relationships of the mapped tables (scaffold style); the store types of amounts,
/// dates and row versions come from ConvencionesSqlServer.
/// </summary>
public partial class MivonexContext
{
    /// <summary>
    /// EF Core calls this when it first builds the model for the context type and caches the
    /// result, so an edit here affects every instance. No block sets OnDelete, so EF's defaults
    /// apply: cascade for required relationships and ClientSetNull for optional ones. Whether a
    /// relationship is required is taken from whether its foreign-key property is nullable.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The common shape: HasKey names the primary key, HasOne is the reference on this
        // dependent, WithMany names the collection on the principal, and HasForeignKey names the
        // column that holds the principal's key. Abonados uses it with a single-column key and one
        // link.
        modelBuilder.Entity<Abonados>(entity =>
        {
            entity.HasKey(e => e.IdAbonado);
            entity.HasOne(d => d.IdCodigoNavigation).WithMany(p => p.Abonados).HasForeignKey(d => d.IdCodigo);
        });
        // The link to CompaniasSede uses two columns, (IdCompania, IdSedeCompania), while the
        // principal key is (IdCompania, IdCompaniaSede). EF matches them by position, so the
        // different second name does not matter, but swapping the order would.
        modelBuilder.Entity<AjusteInventario>(entity =>
        {
            entity.HasKey(e => e.IdAjuste);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.AjusteInventario).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdVentaAnuladaNavigation).WithMany(p => p.AjusteInventario).HasForeignKey(d => d.IdVentaAnulada);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.AjusteInventario).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.AjusteInventario).HasForeignKey(d => d.MonedaTransaccion);
        });
        // A renglón points at one inventory layer through (Inv, IdItem, IdUnidad, ItemCapaCodigo):
        // the same four columns, in the same order, as the ItemsUnidadesInvCapas key set further
        // down.
        modelBuilder.Entity<AjusteInventarioRenglones>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdAjusteNavigation).WithMany(p => p.AjusteInventarioRenglones).HasForeignKey(d => d.IdAjuste);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.AjusteInventarioRenglones).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        // Id is both the key and the foreign key. Each row therefore shares its Id with one
        // principal row, and because the key is unique, at most one patrón row can exist per
        // principal, even though the inverse is declared as a collection.
        modelBuilder.Entity<AjusteInventarioRenglonesPatronesA>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdNavigation).WithMany(p => p.AjusteInventarioRenglonesPatronesA).HasForeignKey(d => d.Id);
        });
        // The key (IdMovimientoInventario, Serial) lets a serial appear on different movement
        // lines, but only once per line.
        modelBuilder.Entity<AjusteInventarioRenglonesSerialesA>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.Serial });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.AjusteInventarioRenglonesSerialesA).HasForeignKey(d => d.IdMovimientoInventario);
        });
        // The seven-column key records a count once per area, inventory, warehouse, item, unit,
        // layer and Talla. The item link uses only (IdItem, IdUnidad), the ItemsUnidades key, so
        // no relationship here ties the warehouse or layer columns to a principal.
        modelBuilder.Entity<AjusteInventarioTomas>(entity =>
        {
            entity.HasKey(e => new { e.IdArea, e.Inv, e.IdDeposito, e.IdItem, e.IdUnidad, e.ItemCapaCodigo, e.Talla });
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.AjusteInventarioTomas).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.AjusteInventarioTomas).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        // Only a key is set; the alert's links to users live in AlertasDashBoardUsuario below.
        modelBuilder.Entity<AlertasDashBoard>(entity => entity.HasKey(e => e.IdAlerta));
        // An explicit join entity whose key is made of both foreign keys, so each alert is linked
        // to each user at most once. Unlike the dictionary join tables used elsewhere in this
        // method, it is a class of its own.
        modelBuilder.Entity<AlertasDashBoardUsuario>(entity =>
        {
            entity.HasKey(e => new { e.IdAlerta, e.IdUsuario });
            entity.HasOne(d => d.IdAlertaNavigation).WithMany(p => p.AlertasDashBoardUsuario).HasForeignKey(d => d.IdAlerta);
            entity.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.AlertasDashBoardUsuario).HasForeignKey(d => d.IdUsuario);
        });
        modelBuilder.Entity<AlertasMensajero>(entity => entity.HasKey(e => e.IdAlertaMensajero));
        // Command codes are unique per alert, not globally, because the key pairs CodigoComando
        // with IdAlertaMensajero.
        modelBuilder.Entity<AlertasMensajeroComandos>(entity =>
        {
            entity.HasKey(e => new { e.IdAlertaMensajero, e.CodigoComando });
            entity.HasOne(d => d.IdAlertaMensajeroNavigation).WithMany(p => p.AlertasMensajeroComandos).HasForeignKey(d => d.IdAlertaMensajero);
        });
        // Joins sessions and alerts. The key lists IdSesionIm first, which only fixes the column
        // order of the key; it does not make either relationship primary.
        modelBuilder.Entity<AlertasMensajeroSesionesIm>(entity =>
        {
            entity.HasKey(e => new { e.IdSesionIm, e.IdAlertaMensajero });
            entity.HasOne(d => d.IdAlertaMensajeroNavigation).WithMany(p => p.AlertasMensajeroSesionesIm).HasForeignKey(d => d.IdAlertaMensajero);
            entity.HasOne(d => d.IdSesionImNavigation).WithMany(p => p.AlertasMensajeroSesionesIm).HasForeignKey(d => d.IdSesionIm);
        });
        // Besides two reference links, an Ambiente has two many-to-many sets, workstations and
        // staff, each stored in a join table with no class of its own.
        modelBuilder.Entity<Ambientes>(entity =>
        {
            entity.HasKey(e => e.IdAmbiente);
            entity.HasOne(d => d.FijarCajaNavigation).WithMany(p => p.Ambientes).HasForeignKey(d => d.FijarCaja);
            entity.HasOne(d => d.VariantePrincipalNavigation).WithMany(p => p.Ambientes).HasForeignKey(d => d.VariantePrincipal);
            // IdEstacion on Ambientes and IdAmbiente on EstacionesDeTrabajo are collections (skip
            // navigations), not key columns. Join rows live in the shared-type entity
            // AmbientesEstacionesDeTrabajo, with columns IdEstacion and IdAmbiente, and EF inserts
            // or deletes them when either collection changes and is saved.
            entity.HasMany(d => d.IdEstacion).WithMany(p => p.IdAmbiente).UsingEntity<Dictionary<string, object>>("AmbientesEstacionesDeTrabajo", r => r.HasOne<EstacionesDeTrabajo>().WithMany().HasForeignKey("IdEstacion"), l => l.HasOne<Ambientes>().WithMany().HasForeignKey("IdAmbiente"));
            // Staff use the same shape: the AmbientesPersonal join table holds IdPersonal and
            // IdAmbiente, and Ambientes.IdPersonal and Personal.IdAmbiente are the collections.
            entity.HasMany(d => d.IdPersonal).WithMany(p => p.IdAmbiente).UsingEntity<Dictionary<string, object>>("AmbientesPersonal", r => r.HasOne<Personal>().WithMany().HasForeignKey("IdPersonal"), l => l.HasOne<Ambientes>().WithMany().HasForeignKey("IdAmbiente"));
        });
        // Inv is part of the key but not of the Depositos link, which uses IdDeposito alone
        // because Depositos is keyed by IdDeposito only. The model therefore does not check that
        // Inv agrees with the warehouse's own inventory.
        modelBuilder.Entity<AmbientesDepositos>(entity =>
        {
            entity.HasKey(e => new { e.IdAmbiente, e.Inv, e.IdDeposito });
            entity.HasOne(d => d.Depositos).WithMany(p => p.AmbientesDepositos).HasForeignKey(d => d.IdDeposito);
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.AmbientesDepositos).HasForeignKey(d => d.IdAmbiente);
        });
        // The API key string itself is the primary key. UsuarioAsignado links it to one user,
        // whose Apikeys collection lists it.
        modelBuilder.Entity<Apikeys>(entity =>
        {
            entity.HasKey(e => e.Apikey);
            entity.HasOne(d => d.UsuarioAsignadoNavigation).WithMany(p => p.Apikeys).HasForeignKey(d => d.UsuarioAsignado);
        });
        // Trees are identified by (Tipo, IdArbolAuxiliar). The detail rows, PeriodosContables and
        // PlanesDeCuenta all point at a tree with two columns in that order.
        modelBuilder.Entity<ArbolesAuxiliares>(entity => entity.HasKey(e => new { e.Tipo, e.IdArbolAuxiliar }));
        // Each detail row has its own key, Codigo, and belongs to one tree through the two columns
        // (Tipo, IdArbolAuxiliar).
        modelBuilder.Entity<ArbolesAuxiliaresDetalle>(entity =>
        {
            entity.HasKey(e => e.Codigo);
            entity.HasOne(d => d.ArbolesAuxiliares).WithMany(p => p.ArbolesAuxiliaresDetalle).HasForeignKey(d => new { d.Tipo, d.IdArbolAuxiliar });
        });
        modelBuilder.Entity<ArchivosTransporteXml>(entity => entity.HasKey(e => e.IdArchivo));
        // The join table AreasComandaPos03Botones stores IdCategoria for the button, because
        // Pos03Botones is keyed by IdCategoria, and IdAreaComanda for this side.
        // AreasComanda.Pos03Botones and Pos03Botones.IdAreaComanda are the two collections.
        modelBuilder.Entity<AreasComanda>(entity =>
        {
            entity.HasKey(e => e.IdAreaComanda);
            entity.HasMany(d => d.Pos03Botones).WithMany(p => p.IdAreaComanda).UsingEntity<Dictionary<string, object>>("AreasComandaPos03Botones", r => r.HasOne<Pos03Botones>().WithMany().HasForeignKey("IdCategoria"), l => l.HasOne<AreasComanda>().WithMany().HasForeignKey("IdAreaComanda"));
        });
        modelBuilder.Entity<Armodulos>(entity => entity.HasKey(e => e.IdModulo));
        modelBuilder.Entity<Aseguradoras>(entity =>
        {
            entity.HasKey(e => e.IdAseguradora);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.Aseguradoras).HasForeignKey(d => d.IdCliente);
        });
        // A baremo code is unique within one insurer and plan. The two-column link (IdAseguradora,
        // IdPlan) is a prefix of this entity's own key and matches the AseguradorasPlanes key.
        modelBuilder.Entity<AseguradorasBaremos>(entity =>
        {
            entity.HasKey(e => new { e.IdAseguradora, e.IdPlan, e.CodigoBaremo });
            entity.HasOne(d => d.AseguradorasPlanes).WithMany(p => p.AseguradorasBaremos).HasForeignKey(d => new { d.IdAseguradora, d.IdPlan });
        });
        // A clave is linked to a baremo by three columns, to a patient by (IdCliente, IdPaciente)
        // and to a cuota by IdCuota. The three links share no columns, so each can be set
        // independently.
        modelBuilder.Entity<AseguradorasClaves>(entity =>
        {
            entity.HasKey(e => e.IdClave);
            entity.HasOne(d => d.AseguradorasBaremos).WithMany(p => p.AseguradorasClaves).HasForeignKey(d => new { d.IdAseguradora, d.IdPlan, d.CodigoBaremo });
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.AseguradorasClaves).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
            entity.HasOne(d => d.IdCuotaNavigation).WithMany(p => p.AseguradorasClaves).HasForeignKey(d => d.IdCuota);
        });
        modelBuilder.Entity<AseguradorasPlanes>(entity =>
        {
            entity.HasKey(e => new { e.IdAseguradora, e.IdPlan });
            entity.HasOne(d => d.IdAseguradoraNavigation).WithMany(p => p.AseguradorasPlanes).HasForeignKey(d => d.IdAseguradora);
        });
        // IdPeriodo is used twice: alone for the period, and together with IdMes for the period
        // month. Both links read and write the same IdPeriodo column, so the chosen month must
        // belong to the same period.
        modelBuilder.Entity<AsientosContables>(entity =>
        {
            entity.HasKey(e => e.IdAsiento);
            entity.HasOne(d => d.ClaseNavigation).WithMany(p => p.AsientosContables).HasForeignKey(d => d.Clase);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.AsientosContables).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.IdPeriodoNavigation).WithMany(p => p.AsientosContables).HasForeignKey(d => d.IdPeriodo);
            entity.HasOne(d => d.PeriodosContablesMeses).WithMany(p => p.AsientosContables).HasForeignKey(d => new { d.IdPeriodo, d.IdMes });
            entity.HasOne(d => d.TipoNavigation).WithMany(p => p.AsientosContables).HasForeignKey(d => d.Tipo);
        });
        modelBuilder.Entity<AsientosContablesCorrelativos>(entity =>
        {
            entity.HasKey(e => e.IdCorrelativo);
            entity.HasOne(d => d.IdAsientoNavigation).WithMany(p => p.AsientosContablesCorrelativos).HasForeignKey(d => d.IdAsiento);
        });
        // Six separate links. Besides the asiento, a line can point at a cost-centre detail, a
        // client, staff, a plan-of-accounts detail and a supplier; each is optional or required
        // according to the nullability of its column.
        modelBuilder.Entity<AsientosContablesDetalle>(entity =>
        {
            entity.HasKey(e => e.IdAsientoContableDetalle);
            entity.HasOne(d => d.IdAsientoNavigation).WithMany(p => p.AsientosContablesDetalle).HasForeignKey(d => d.IdAsiento);
            entity.HasOne(d => d.IdCcdetalleNavigation).WithMany(p => p.AsientosContablesDetalle).HasForeignKey(d => d.IdCcdetalle);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.AsientosContablesDetalle).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.AsientosContablesDetalle).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdPlanDetalleNavigation).WithMany(p => p.AsientosContablesDetalle).HasForeignKey(d => d.IdPlanDetalle);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.AsientosContablesDetalle).HasForeignKey(d => d.IdProveedor);
        });
        // A patient visit links to the patient by (IdCliente, IdPaciente), and to a sale, account
        // movement, appointment, activity, service and company by single columns.
        modelBuilder.Entity<AtencionClientePaciente>(entity =>
        {
            entity.HasKey(e => e.IdAtencion);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.AtencionClientePaciente).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
            entity.HasOne(d => d.IdActividadNavigation).WithMany(p => p.AtencionClientePaciente).HasForeignKey(d => d.IdActividad);
            entity.HasOne(d => d.IdCitaNavigation).WithMany(p => p.AtencionClientePaciente).HasForeignKey(d => d.IdCita);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.AtencionClientePaciente).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.AtencionClientePaciente).HasForeignKey(d => d.IdMovimientoCuenta);
            entity.HasOne(d => d.IdServicioNavigation).WithMany(p => p.AtencionClientePaciente).HasForeignKey(d => d.IdServicio);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.AtencionClientePaciente).HasForeignKey(d => d.IdVenta);
        });
        // Both client-site links share IdCliente and differ only in the second column (billing
        // site versus delivery site), so an order's two sites always belong to the same client.
        // Each link has its own inverse collection so that EF can tell them apart.
        modelBuilder.Entity<AwebCarritoPedidos>(entity =>
        {
            entity.HasKey(e => e.IdPedido);
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.AwebCarritoPedidosClientesSedes).HasForeignKey(d => new { d.IdCliente, d.ClienteSedeFacturacion });
            entity.HasOne(d => d.ClientesSedesNavigation).WithMany(p => p.AwebCarritoPedidosClientesSedesNavigation).HasForeignKey(d => new { d.IdCliente, d.ClienteSedeEntrega });
        });
        // Inv appears in three places: the inventory link, and the first of five columns in the
        // price link (Inv, IdLista, IdItem, IdUnidad, ItemCapaCodigo), whose order matches the
        // Precios key. Changing Inv moves both links at once.
        modelBuilder.Entity<AwebCarritoPedidosCarrito>(entity =>
        {
            entity.HasKey(e => e.IdCarrito);
            entity.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.AwebCarritoPedidosCarrito).HasForeignKey(d => d.IdPedido);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.AwebCarritoPedidosCarrito).HasForeignKey(d => d.Inv);
            // MenuBoardCategoria holds the key of a Pos03Botones row, which is keyed by
            // IdCategoria.
            entity.HasOne(d => d.Pos03Botones).WithMany(p => p.AwebCarritoPedidosCarrito).HasForeignKey(d => d.MenuBoardCategoria);
            entity.HasOne(d => d.Precios).WithMany(p => p.AwebCarritoPedidosCarrito).HasForeignKey(d => new { d.Inv, d.IdLista, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        // Joins carrito lines and sales with a composite key, so a line is tied to a given sale
        // once.
        modelBuilder.Entity<AwebCarritoPedidosCarritoVentas>(entity =>
        {
            entity.HasKey(e => new { e.IdCarrito, e.IdVenta });
            entity.HasOne(d => d.IdCarritoNavigation).WithMany(p => p.AwebCarritoPedidosCarritoVentas).HasForeignKey(d => d.IdCarrito);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.AwebCarritoPedidosCarritoVentas).HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<AwebCarritoPedidosPago>(entity =>
        {
            entity.HasKey(e => e.IdPago);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.AwebCarritoPedidosPago).HasForeignKey(d => d.IdMovimientoCuenta);
            entity.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.AwebCarritoPedidosPago).HasForeignKey(d => d.IdPedido);
        });
        // Same join shape for whole orders and sales: the key is (IdPedido, IdVenta).
        modelBuilder.Entity<AwebCarritoPedidosVenta>(entity =>
        {
            entity.HasKey(e => new { e.IdPedido, e.IdVenta });
            entity.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.AwebCarritoPedidosVenta).HasForeignKey(d => d.IdPedido);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.AwebCarritoPedidosVenta).HasForeignKey(d => d.IdVenta);
        });
        // As with orders, the current billing and delivery sites share IdCliente, so both are
        // sites of the same client.
        modelBuilder.Entity<AwebCarritoSedesUsuariosDnn>(entity =>
        {
            entity.HasKey(e => e.IdUsuario);
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.AwebCarritoSedesUsuariosDnnClientesSedes).HasForeignKey(d => new { d.IdCliente, d.SedeFacturacionActual });
            entity.HasOne(d => d.ClientesSedesNavigation).WithMany(p => p.AwebCarritoSedesUsuariosDnnClientesSedesNavigation).HasForeignKey(d => new { d.IdCliente, d.SedeEntregaActual });
        });
        modelBuilder.Entity<AwebConexionesDesdePunto>(entity => entity.HasKey(e => e.IdConexion));
        // AwebConexionesDiario and AwebLotesRecibidos are keyed by IdPunto alone, so each holds at
        // most one row per point.
        modelBuilder.Entity<AwebConexionesDiario>(entity => entity.HasKey(e => e.IdPunto));
        modelBuilder.Entity<AwebLotesRecibidos>(entity => entity.HasKey(e => e.IdPunto));
        modelBuilder.Entity<AwebRefrescarItems>(entity =>
        {
            entity.HasKey(e => e.IdOperacion);
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.AwebRefrescarItems).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdPuntoNavigation).WithMany(p => p.AwebRefrescarItems).HasForeignKey(d => d.IdPunto);
        });
        modelBuilder.Entity<Bancos>(entity =>
        {
            entity.HasKey(e => e.Idbanco);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.Bancos).HasForeignKey(d => d.IdPais);
        });
        // The barcode text is the key, so one barcode identifies exactly one item-unit pair
        // (IdItem, IdUnidad), while a pair may have several barcodes.
        modelBuilder.Entity<Barcodes>(entity =>
        {
            entity.HasKey(e => e.Barcode);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.Barcodes).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        modelBuilder.Entity<BinariosAct>(entity => entity.HasKey(e => e.IdBinario));
        modelBuilder.Entity<BioHuellas>(entity => entity.HasKey(e => e.IdBioHuella));
        // One fingerprint detail per finger: the key pairs IdBioHuella with Dedo.
        modelBuilder.Entity<BioHuellasDetalle>(entity =>
        {
            entity.HasKey(e => new { e.IdBioHuella, e.Dedo });
            entity.HasOne(d => d.IdBioHuellaNavigation).WithMany(p => p.BioHuellasDetalle).HasForeignKey(d => d.IdBioHuella);
        });
        modelBuilder.Entity<BonificacionesPersonal>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.BonificacionesPersonal).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.IdPagoComisionNavigation).WithMany(p => p.BonificacionesPersonal).HasForeignKey(d => d.IdPagoComision);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.BonificacionesPersonal).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.BonificacionesPersonal).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.TipoBonificacionNavigation).WithMany(p => p.BonificacionesPersonal).HasForeignKey(d => d.TipoBonificacion);
        });
        // Besides its two references, a cash box has two many-to-many sets stored in join tables:
        // CajasFormasDePago (IdCaja, IdFormaDePago) and CajasPuntosDePago (IdCaja, IdPuntoDePago).
        // Cajas.IdFormaDePago and Cajas.IdPuntoDePago are those collections, not columns.
        modelBuilder.Entity<Cajas>(entity =>
        {
            entity.HasKey(e => e.IdCaja);
            entity.HasOne(d => d.CuentaBancariaEfectivoNavigation).WithMany(p => p.Cajas).HasForeignKey(d => d.CuentaBancariaEfectivo);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.Cajas).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasMany(d => d.IdFormaDePago).WithMany(p => p.IdCaja).UsingEntity<Dictionary<string, object>>("CajasFormasDePago", r => r.HasOne<FormasDePago>().WithMany().HasForeignKey("IdFormaDePago"), l => l.HasOne<Cajas>().WithMany().HasForeignKey("IdCaja"));
            entity.HasMany(d => d.IdPuntoDePago).WithMany(p => p.IdCaja).UsingEntity<Dictionary<string, object>>("CajasPuntosDePago", r => r.HasOne<PuntosDePago>().WithMany().HasForeignKey("IdPuntoDePago"), l => l.HasOne<Cajas>().WithMany().HasForeignKey("IdCaja"));
        });
        modelBuilder.Entity<CalculosComisiones>(entity => entity.HasKey(e => e.IdCalculoComision));
        // Keyed by IdCompania alone, so the model allows only one monthly-commission row per
        // company.
        modelBuilder.Entity<CalculosDeComisionesMensuales>(entity => entity.HasKey(e => e.IdCompania));
        modelBuilder.Entity<CambiosDb>(entity => entity.HasKey(e => e.IdCambio));
        modelBuilder.Entity<CambioSerial>(entity => entity.HasKey(e => e.IdCambio));
        modelBuilder.Entity<CambiosPorGarantia>(entity =>
        {
            entity.HasKey(e => e.IdCambio);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.CambiosPorGarantia).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<CambiosPorGarantiaDetalle>(entity =>
        {
            entity.HasKey(e => e.IdCpgd);
            entity.HasOne(d => d.IdCambioNavigation).WithMany(p => p.CambiosPorGarantiaDetalle).HasForeignKey(d => d.IdCambio);
        });
        // Keyed by IdPunto alone: one row of auto-number fields per point.
        modelBuilder.Entity<CamposAutoNumericoPto>(entity => entity.HasKey(e => e.IdPunto));
        // Keyed by the database instance name; PuntoAsignado links the candidate to a point.
        modelBuilder.Entity<CandidatosPuntos>(entity =>
        {
            entity.HasKey(e => e.InstanciaDb);
            entity.HasOne(d => d.PuntoAsignadoNavigation).WithMany(p => p.CandidatosPuntos).HasForeignKey(d => d.PuntoAsignado);
        });
        // The stock key is inventory, warehouse, item, unit and layer. Inv serves both the
        // inventory link and the first column of the layer link, so the two always agree. The
        // warehouse link uses IdDeposito alone, and nothing here checks that the warehouse belongs
        // to the same inventory.
        modelBuilder.Entity<Cantidades>(entity =>
        {
            entity.HasKey(e => new { e.Inv, e.IdDeposito, e.IdItem, e.IdUnidad, e.ItemCapaCodigo });
            entity.HasOne(d => d.IdDepositoNavigation).WithMany(p => p.Cantidades).HasForeignKey(d => d.IdDeposito);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Cantidades).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.Cantidades).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<CantidadesPatrones>(entity => entity.HasKey(e => e.IdPatron));
        modelBuilder.Entity<CategoriasRenglones>(entity => entity.HasKey(e => e.IdCategoria));
        modelBuilder.Entity<CategoriasTransacciones>(entity => entity.HasKey(e => e.IdCategoria));
        // A stock check belongs to one inventory; its lines and serials are configured in the next
        // two blocks.
        modelBuilder.Entity<ChequeoInventario>(entity =>
        {
            entity.HasKey(e => e.IdChequeo);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.ChequeoInventario).HasForeignKey(d => d.Inv);
        });
        // Each check line points at one inventory layer by the same four columns that stock and
        // adjustment lines use.
        modelBuilder.Entity<ChequeoInventarioRenglones>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdChequeoNavigation).WithMany(p => p.ChequeoInventarioRenglones).HasForeignKey(d => d.IdChequeo);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.ChequeoInventarioRenglones).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        // Serials of a check line are keyed by (IdMovimientoInventario, Serial) and carry a
        // further link through IdItemCompuesto.
        modelBuilder.Entity<ChequeoInventarioRenglonesSerialesA>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.Serial });
            entity.HasOne(d => d.IdItemCompuestoNavigation).WithMany(p => p.ChequeoInventarioRenglonesSerialesA).HasForeignKey(d => d.IdItemCompuesto);
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.ChequeoInventarioRenglonesSerialesA).HasForeignKey(d => d.IdMovimientoInventario);
        });
        modelBuilder.Entity<CiclosSeriales>(entity =>
        {
            entity.HasKey(e => e.IdCiclo);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.CiclosSeriales).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<ClasesAsientosContables>(entity => entity.HasKey(e => e.IdClase));
        modelBuilder.Entity<ClasesDepartamentos>(entity => entity.HasKey(e => e.IdClaseDepartamento));
        // Keyed by IdPais alone: one purchase fiscal classification row per country.
        modelBuilder.Entity<ClasificacionFiscalCompra>(entity => entity.HasKey(e => e.IdPais));
        // No HasKey here, so the key of Clientes comes from its entity class or from EF's naming
        // conventions; this block only sets its three references.
        modelBuilder.Entity<Clientes>(entity =>
        {
            entity.HasOne(d => d.IdGrupoClienteNavigation).WithMany(p => p.Clientes).HasForeignKey(d => d.IdGrupoCliente);
            entity.HasOne(d => d.IdZonaNavigation).WithMany(p => p.Clientes).HasForeignKey(d => d.IdZona);
            entity.HasOne(d => d.ListaDePreciosAsignadaNavigation).WithMany(p => p.Clientes).HasForeignKey(d => d.ListaDePreciosAsignada);
        });
        // Per-company client settings, one row per client and company, with a currency reference
        // for the credit limit.
        modelBuilder.Entity<ClientesCompanias>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdCompania });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ClientesCompanias).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.ClientesCompanias).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.LimiteCreditoMonedaNavigation).WithMany(p => p.ClientesCompanias).HasForeignKey(d => d.LimiteCreditoMoneda);
        });
        // The per-site version has the key (IdCliente, IdCompania, IdSedeCompania). Its site link
        // on (IdCompania, IdSedeCompania) shares both columns with the key, so a row always
        // belongs to the site it is keyed by.
        modelBuilder.Entity<ClientesCompaniasSede>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdCompania, e.IdSedeCompania });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ClientesCompaniasSede).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.ClientesCompaniasSede).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.LimiteCreditoMonedaNavigation).WithMany(p => p.ClientesCompaniasSede).HasForeignKey(d => d.LimiteCreditoMoneda);
        });
        // A patient is keyed by (IdCliente, IdPaciente) and shares that key with three one-to-one
        // detail entities. A patient therefore has at most one personal-data row, one
        // medical-history row and one dental-history row.
        modelBuilder.Entity<ClientesPacientes>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdPaciente });
            // HasForeignKey<ClientesPacientes> makes this entity's key columns point at the detail
            // row. The detail blocks below configure the same navigation pair with the detail as
            // dependent. Both sides use the same two key columns, so a patient and its detail
            // always match by equal keys.
            entity.HasOne(d => d.ClientesPacientesDatosPersonales).WithOne(p => p.ClientesPacientes).HasForeignKey<ClientesPacientes>(d => new { d.IdCliente, d.IdPaciente });
            entity.HasOne(d => d.ClientesPacientesHistoriaMedica).WithOne(p => p.ClientesPacientes).HasForeignKey<ClientesPacientes>(d => new { d.IdCliente, d.IdPaciente });
            entity.HasOne(d => d.ClientesPacientesHistoriaOdontologica).WithOne(p => p.ClientesPacientes).HasForeignKey<ClientesPacientes>(d => new { d.IdCliente, d.IdPaciente });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ClientesPacientes).HasForeignKey(d => d.IdCliente);
            // Patients and sales are many-to-many through ClientesPacientesVentas. Its patient
            // foreign key has two columns, (IdCliente, IdPaciente), because the patient key is
            // composite, so the join table has three columns. ClientesPacientes.IdVenta is the
            // collection of sales.
            entity.HasMany(d => d.IdVenta).WithMany(p => p.ClientesPacientesNavigation).UsingEntity<Dictionary<string, object>>("ClientesPacientesVentas", r => r.HasOne<Ventas>().WithMany().HasForeignKey("IdVenta"), l => l.HasOne<ClientesPacientes>().WithMany().HasForeignKey("IdCliente", "IdPaciente"));
        });
        // Files belong to one patient through the composite (IdCliente, IdPaciente).
        modelBuilder.Entity<ClientesPacientesArchivos>(entity =>
        {
            entity.HasKey(e => e.IdArchivo);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.ClientesPacientesArchivos).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
        });
        modelBuilder.Entity<ClientesPacientesDatosPersonales>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdPaciente });
            // The same navigation pair as in the ClientesPacientes block, declared from this side
            // with this entity as dependent; the medical and dental blocks that follow do the
            // same.
            entity.HasOne(d => d.ClientesPacientes).WithOne(p => p.ClientesPacientesDatosPersonales).HasForeignKey<ClientesPacientesDatosPersonales>(d => new { d.IdCliente, d.IdPaciente });
        });
        modelBuilder.Entity<ClientesPacientesHistoriaMedica>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdPaciente });
            entity.HasOne(d => d.ClientesPacientes).WithOne(p => p.ClientesPacientesHistoriaMedica).HasForeignKey<ClientesPacientesHistoriaMedica>(d => new { d.IdCliente, d.IdPaciente });
        });
        modelBuilder.Entity<ClientesPacientesHistoriaOdontologica>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdPaciente });
            entity.HasOne(d => d.ClientesPacientes).WithOne(p => p.ClientesPacientesHistoriaOdontologica).HasForeignKey<ClientesPacientesHistoriaOdontologica>(d => new { d.IdCliente, d.IdPaciente });
        });
        // A fidelity reminder names a client and a company site; the site link uses (IdCompania,
        // IdSedeCompania).
        modelBuilder.Entity<ClientesRecordatorioFidelizacion>(entity =>
        {
            entity.HasKey(e => e.IdRecordatorio);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.ClientesRecordatorioFidelizacion).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ClientesRecordatorioFidelizacion).HasForeignKey(d => d.IdCliente);
        });
        // A client site is keyed by (IdCliente, IdSede) and shares that key one-to-one with its
        // address row; IdZona is a separate reference.
        modelBuilder.Entity<ClientesSedes>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdSede });
            entity.HasOne(d => d.ClientesSedesDirecciones).WithOne(p => p.ClientesSedes).HasForeignKey<ClientesSedes>(d => new { d.IdCliente, d.IdSede });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ClientesSedes).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdZonaNavigation).WithMany(p => p.ClientesSedes).HasForeignKey(d => d.IdZona);
        });
        // The address points at five levels of the location tree using growing column prefixes,
        // from (IdPais) and (IdPais, IdEstado) up to the five columns ending in IdComunidad. The
        // links share columns, so setting the comunidad writes all five, and the other links read
        // the same values.
        modelBuilder.Entity<ClientesSedesDirecciones>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdSede });
            entity.HasOne(d => d.ClientesSedes).WithOne(p => p.ClientesSedesDirecciones).HasForeignKey<ClientesSedesDirecciones>(d => new { d.IdCliente, d.IdSede });
            entity.HasOne(d => d.DireccionesComunidades).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio, d.IdParroquia, d.IdComunidad });
            entity.HasOne(d => d.DireccionesEstados).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => new { d.IdPais, d.IdEstado });
            entity.HasOne(d => d.DireccionesMunicipios).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio });
            entity.HasOne(d => d.DireccionesParroquias).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio, d.IdParroquia });
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => d.IdPais);
            // IdRuta links the address to a sales route, independently of the location columns.
            entity.HasOne(d => d.IdRutaNavigation).WithMany(p => p.ClientesSedesDirecciones).HasForeignKey(d => d.IdRuta);
        });
        // Keyed by IdCliente alone: one tags row per client.
        modelBuilder.Entity<ClientesTags>(entity => entity.HasKey(e => e.IdCliente));
        // The token link uses (IdAplicacion, IdUsuario), the Tokens key, but the entity's own key
        // is (IdCliente, IdAplicacion). A client therefore has at most one row per application,
        // whatever IdUsuario it points at.
        modelBuilder.Entity<ClientesTokens>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdAplicacion });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ClientesTokens).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.Tokens).WithMany(p => p.ClientesTokens).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        // A reported payment has two references and a many-to-many set of locations through
        // CobrosReportadosUbicaciones (IdCobroReportado, IdUbicacion).
        modelBuilder.Entity<CobrosReportados>(entity =>
        {
            entity.HasKey(e => e.IdCobroReportado);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.CobrosReportados).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.ReportadoPorNavigation).WithMany(p => p.CobrosReportados).HasForeignKey(d => d.ReportadoPor);
            entity.HasMany(d => d.IdUbicacion).WithMany(p => p.IdCobroReportado).UsingEntity<Dictionary<string, object>>("CobrosReportadosUbicaciones", r => r.HasOne<Ubicaciones>().WithMany().HasForeignKey("IdUbicacion"), l => l.HasOne<CobrosReportados>().WithMany().HasForeignKey("IdCobroReportado"));
        });
        // Keyed by IdCobroReportado, like CobrosReportados, but no relationship to that entity is
        // configured; only the account-movement link is.
        modelBuilder.Entity<CobrosReportadosMc>(entity =>
        {
            entity.HasKey(e => e.IdCobroReportado);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.CobrosReportadosMc).HasForeignKey(d => d.IdMovimientoCuenta);
        });
        // Amounts are numbered within each reported payment: the key is (IdCobroReportado,
        // NumeroCobro).
        modelBuilder.Entity<CobrosReportadosMontos>(entity =>
        {
            entity.HasKey(e => new { e.IdCobroReportado, e.NumeroCobro });
            entity.HasOne(d => d.IdCobroReportadoNavigation).WithMany(p => p.CobrosReportadosMontos).HasForeignKey(d => d.IdCobroReportado);
        });
        // Status rows have their own key, so a reported payment can collect many of them.
        modelBuilder.Entity<CobrosReportadosStatus>(entity =>
        {
            entity.HasKey(e => e.IdCobroReportadoStatus);
            entity.HasOne(d => d.IdCobroReportadoNavigation).WithMany(p => p.CobrosReportadosStatus).HasForeignKey(d => d.IdCobroReportado);
        });
        modelBuilder.Entity<Codigos>(entity => entity.HasKey(e => e.IdCodigo));
        // Keyed by IdEstacion alone, so the fiscal print queue holds at most one row per
        // workstation, pointing at one sale.
        modelBuilder.Entity<ColaImpresionFiscal>(entity =>
        {
            entity.HasKey(e => e.IdEstacion);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.ColaImpresionFiscal).HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<Colores>(entity => entity.HasKey(e => e.IdColor));
        modelBuilder.Entity<Comandas>(entity => entity.HasKey(e => e.IdComanda));
        // Each commission belongs to one calculation run through IdCalculoComision.
        modelBuilder.Entity<Comisiones>(entity =>
        {
            entity.HasKey(e => e.IdComision);
            entity.HasOne(d => d.IdCalculoComisionNavigation).WithMany(p => p.Comisiones).HasForeignKey(d => d.IdCalculoComision);
        });
        // A company has one currency (IdMoneda) and one country (IdPais). Many blocks in this
        // method link to it by IdCompania alone.
        modelBuilder.Entity<Companias>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.Companias).HasForeignKey(d => d.IdMoneda);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.Companias).HasForeignKey(d => d.IdPais);
        });
        // Responsibilities per company, with the key (IdCompania, IdResponsabilidad).
        modelBuilder.Entity<CompaniasResponsabilidades>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdResponsabilidad });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.CompaniasResponsabilidades).HasForeignKey(d => d.IdCompania);
        });
        // A site's key is (IdCompania, IdCompaniaSede), and most dependents reach it with
        // (IdCompania, IdSedeCompania). Besides company and inventory, a site may be linked to a
        // client site through (VinculadoCliente, VinculadoClienteSede) and to a parish through
        // four location columns.
        modelBuilder.Entity<CompaniasSede>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdCompaniaSede });
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.CompaniasSede).HasForeignKey(d => new { d.VinculadoCliente, d.VinculadoClienteSede });
            entity.HasOne(d => d.DireccionesParroquias).WithMany(p => p.CompaniasSede).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio, d.IdParroquia });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.CompaniasSede).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.CompaniasSede).HasForeignKey(d => d.Inv);
        });
        // Keyed by IdCompania alone even though the site link has two columns, so this table holds
        // one token row per company, not per site. The token link uses (IdAplicacion, IdUsuario).
        modelBuilder.Entity<CompaniasSedeTokens>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.CompaniasSedeTokens).HasForeignKey(d => new { d.IdCompania, d.IdCompaniaSede });
            entity.HasOne(d => d.Tokens).WithMany(p => p.CompaniasSedeTokens).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        // User access per company site, with the key (IdCompania, IdSedeCompania, IdUsuario).
        modelBuilder.Entity<CompaniasUsuarios>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdUsuario });
            // These four properties map to column names with an underscore, which EF would not
            // derive from the property names. Renaming a property does not change its column while
            // HasColumnName stays.
            entity.Property(e => e.EstadoServicio).HasColumnName("Estado_Servicio");
            entity.Property(e => e.TablaComisionServicio).HasColumnName("TablaComision_Servicio");
            entity.Property(e => e.EstadoVenta).HasColumnName("Estado_Venta");
            entity.Property(e => e.TablaComisionVenta).HasColumnName("TablaComision_Venta");
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.CompaniasUsuarios).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.CompaniasUsuarios).HasForeignKey(d => d.IdUsuario);
        });
        // The two currency links, MonedaExtranjera and MonedaTransaccion, each have their own
        // inverse collection so EF can tell them apart. TipoHechoEconomicoCompra is used alone for
        // the type and first in (TipoHechoEconomicoCompra, SubTipoHechoEconomicoCompra) for the
        // subtype, so the subtype must belong to the chosen type.
        modelBuilder.Entity<Compras>(entity =>
        {
            entity.HasKey(e => e.IdCompra);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.Compras).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.Compras).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Compras).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.ComprasMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.ComprasMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.SubTipoHechoEconomico).WithMany(p => p.Compras).HasForeignKey(d => new { d.TipoHechoEconomicoCompra, d.SubTipoHechoEconomicoCompra });
            // The withholding link takes three columns in the order of the TablaRetencionesDetalle
            // key: retention id, beneficiary personería, beneficiary domicilio.
            entity.HasOne(d => d.TablaRetencionesDetalle).WithMany(p => p.Compras).HasForeignKey(d => new { d.RetIslrIdRetencion, d.RetIslrPersoneriaBeneficiario, d.RetIslrDomicilioBeneficiario });
            entity.HasOne(d => d.TipoHechoEconomicoCompraNavigation).WithMany(p => p.Compras).HasForeignKey(d => d.TipoHechoEconomicoCompra);
        });
        // One tax row per purchase and tax.
        modelBuilder.Entity<ComprasImpuestos>(entity =>
        {
            entity.HasKey(e => new { e.IdCompra, e.IdImpuesto });
            entity.HasOne(d => d.IdCompraNavigation).WithMany(p => p.ComprasImpuestos).HasForeignKey(d => d.IdCompra);
            entity.HasOne(d => d.IdImpuestoNavigation).WithMany(p => p.ComprasImpuestos).HasForeignKey(d => d.IdImpuesto);
        });
        // Keyed by IdCompra, with no relationships configured here, not even to Compras.
        modelBuilder.Entity<ComprasInventario>(entity => entity.HasKey(e => e.IdCompra));
        // A comprobante belongs to one period month through (IdPeriodo, IdMes), the
        // PeriodosContablesMeses key.
        modelBuilder.Entity<ComprobantesContables>(entity =>
        {
            entity.HasKey(e => e.IdComprobante);
            entity.HasOne(d => d.PeriodosContablesMeses).WithMany(p => p.ComprobantesContables).HasForeignKey(d => new { d.IdPeriodo, d.IdMes });
        });
        // Entries point at their comprobante, at an account and, through CentroDeCosto, at a cost
        // centre.
        modelBuilder.Entity<ComprobantesContablesAsientos>(entity =>
        {
            entity.HasKey(e => e.IdAsiento);
            entity.HasOne(d => d.CentroDeCostoNavigation).WithMany(p => p.ComprobantesContablesAsientos).HasForeignKey(d => d.CentroDeCosto);
            entity.HasOne(d => d.IdComprobanteNavigation).WithMany(p => p.ComprobantesContablesAsientos).HasForeignKey(d => d.IdComprobante);
            entity.HasOne(d => d.IdCuentaNavigation).WithMany(p => p.ComprobantesContablesAsientos).HasForeignKey(d => d.IdCuenta);
        });
        modelBuilder.Entity<ConceptosAsientosContables>(entity => entity.HasKey(e => e.IdConcepto));
        modelBuilder.Entity<ConceptosItems>(entity => entity.HasKey(e => e.IdConceptoItem));
        // Items of a concept are keyed by (IdConceptoItem, IdItem, IdUnidad), and (IdItem,
        // IdUnidad) is also the link to ItemsUnidades.
        modelBuilder.Entity<ConceptosItemsDetalle>(entity =>
        {
            entity.HasKey(e => new { e.IdConceptoItem, e.IdItem, e.IdUnidad });
            entity.HasOne(d => d.IdConceptoItemNavigation).WithMany(p => p.ConceptosItemsDetalle).HasForeignKey(d => d.IdConceptoItem);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.ConceptosItemsDetalle).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        modelBuilder.Entity<Copias>(entity => entity.HasKey(e => e.IdCopia));
        // Correlatives are keyed per document type, company and site, in that order, and may name
        // a series through Serie.
        modelBuilder.Entity<Correlativo>(entity =>
        {
            entity.HasKey(e => new { e.IdDocumento, e.IdCompania, e.IdSedeCompania });
            entity.HasOne(d => d.SerieNavigation).WithMany(p => p.Correlativo).HasForeignKey(d => d.Serie);
        });
        // The key starts with IdCompania, but the correlative link lists (IdDocumento, IdCompania,
        // IdSedeCompania), the order of the Correlativo key. EF matches by position, so this order
        // must follow the principal, not this entity's key.
        modelBuilder.Entity<CorrelativoNumerosControl>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdDocumento, e.Serie, e.IdSegmento });
            entity.HasOne(d => d.Correlativo).WithMany(p => p.CorrelativoNumerosControl).HasForeignKey(d => new { d.IdDocumento, d.IdCompania, d.IdSedeCompania });
        });
        modelBuilder.Entity<CorrelativosContabilidad>(entity => entity.HasKey(e => e.IdCompania));
        // Keyed by IdCompania alone while linked to a site by two columns: one daily correlative
        // row per company.
        modelBuilder.Entity<CorrelativosDiarios>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.CorrelativosDiarios).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        modelBuilder.Entity<CorrelativoSerie>(entity => entity.HasKey(e => e.IdSerie));
        // Fiscal-printer correlatives, one row per printer serial and Tipo.
        modelBuilder.Entity<CorrelativosIf>(entity => entity.HasKey(e => new { e.SerialIf, e.Tipo }));
        modelBuilder.Entity<CorrelativosJornadas>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<Cuentas>(entity => entity.HasKey(e => e.IdCuenta));
        // Bank accounts and payment forms are many-to-many through CuentasBancosFormasDePago
        // (IdCb, IdFormaDePago); CuentasBancos.IdFormaDePago is the collection.
        modelBuilder.Entity<CuentasBancos>(entity =>
        {
            entity.HasKey(e => e.IdCb);
            entity.HasOne(d => d.MonedaNavigation).WithMany(p => p.CuentasBancos).HasForeignKey(d => d.Moneda);
            entity.HasMany(d => d.IdFormaDePago).WithMany(p => p.IdCb).UsingEntity<Dictionary<string, object>>("CuentasBancosFormasDePago", r => r.HasOne<FormasDePago>().WithMany().HasForeignKey("IdFormaDePago"), l => l.HasOne<CuentasBancos>().WithMany().HasForeignKey("IdCb"));
        });
        // Keyed by IdBanco. The three owner links (client, staff, supplier) are independent, and
        // whether each may be empty follows the nullability of its column.
        modelBuilder.Entity<CuentasBancosClientesProveedoresPersonal>(entity =>
        {
            entity.HasKey(e => e.IdBanco);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.CuentasBancosClientesProveedoresPersonal).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.CuentasBancosClientesProveedoresPersonal).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.CuentasBancosClientesProveedoresPersonal).HasForeignKey(d => d.IdProveedor);
        });
        // Third-party accounts have the same three-owner shape, keyed by IdCuenta.
        modelBuilder.Entity<CuentasBancosTerceros>(entity =>
        {
            entity.HasKey(e => e.IdCuenta);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.CuentasBancosTerceros).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.CuentasBancosTerceros).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.CuentasBancosTerceros).HasForeignKey(d => d.IdProveedor);
        });
        // Extra B2B data per client, ordered by Orden; the key (IdCliente, Orden) keeps positions
        // unique per client.
        modelBuilder.Entity<DatosClientesB2b>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.Orden });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.DatosClientesB2b).HasForeignKey(d => d.IdCliente);
        });
        // The same for items: the key is (IdItem, Orden).
        modelBuilder.Entity<DatosItemsB2b>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.Orden });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.DatosItemsB2b).HasForeignKey(d => d.IdItem);
        });
        // An external database belongs to one client site through (IdCliente, IdSede).
        modelBuilder.Entity<Dbexterna>(entity =>
        {
            entity.HasKey(e => e.IdDbexterna);
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.Dbexterna).HasForeignKey(d => new { d.IdCliente, d.IdSede });
        });
        // Cities are identified by state and Descripcion, so a city name is unique within a state,
        // and renaming a city changes its key.
        modelBuilder.Entity<DdDireccionesCiudades>(entity =>
        {
            entity.HasKey(e => new { e.IdEstado, e.Descripcion });
            entity.HasOne(d => d.IdEstadoNavigation).WithMany(p => p.DdDireccionesCiudades).HasForeignKey(d => d.IdEstado);
        });
        modelBuilder.Entity<DdDireccionesEstados>(entity =>
        {
            entity.HasKey(e => e.IdEstado);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.DdDireccionesEstados).HasForeignKey(d => d.IdPais);
        });
        modelBuilder.Entity<DdDireccionesPaises>(entity => entity.HasKey(e => e.IdPais));
        // One declaration per company and Periodo.
        modelBuilder.Entity<DeclaracionIva>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.Periodo });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.DeclaracionIva).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.DeclaracionIva).HasForeignKey(d => d.MonedaTransaccion);
        });
        // A department has seven references. SerialesMascara and ServicioMascara both point at
        // masks and need distinct inverse collections; the other five are ordinary single-column
        // links.
        modelBuilder.Entity<Departamentos>(entity =>
        {
            entity.HasKey(e => e.IdDepartamento);
            entity.HasOne(d => d.ClaseDepartamentoNavigation).WithMany(p => p.Departamentos).HasForeignKey(d => d.ClaseDepartamento);
            entity.HasOne(d => d.ImpCodigoArancelarioNavigation).WithMany(p => p.Departamentos).HasForeignKey(d => d.ImpCodigoArancelario);
            entity.HasOne(d => d.LicoresClasificacionNavigation).WithMany(p => p.Departamentos).HasForeignKey(d => d.LicoresClasificacion);
            entity.HasOne(d => d.SerialesMascaraNavigation).WithMany(p => p.DepartamentosSerialesMascaraNavigation).HasForeignKey(d => d.SerialesMascara);
            entity.HasOne(d => d.ServicioMascaraNavigation).WithMany(p => p.DepartamentosServicioMascaraNavigation).HasForeignKey(d => d.ServicioMascara);
            entity.HasOne(d => d.ServicioRolPredeterminadoNavigation).WithMany(p => p.Departamentos).HasForeignKey(d => d.ServicioRolPredeterminado);
            entity.HasOne(d => d.ServicioServidorPredeterminadoNavigation).WithMany(p => p.Departamentos).HasForeignKey(d => d.ServicioServidorPredeterminado);
        });
        // Departments enabled per company site, with the key (IdDepartamento, IdCompania,
        // IdSedeCompania).
        modelBuilder.Entity<DepartamentosCompanias>(entity =>
        {
            entity.HasKey(e => new { e.IdDepartamento, e.IdCompania, e.IdSedeCompania });
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.DepartamentosCompanias).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.DepartamentosCompanias).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        // WithMany() with no argument leaves the principal without an inverse collection.
        // IdImpuesto is part of the key, but no tax relationship is configured here.
        modelBuilder.Entity<DepartamentosImpuestos>(entity =>
        {
            entity.HasKey(e => new { e.IdDepartamento, e.IdImpuesto });
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany().HasForeignKey(d => d.IdDepartamento);
        });
        // Both columns point at departments, in two roles, with separate inverse collections. The
        // key (IdDepartamento, IdDepartamentoRequerido) lists each required department once per
        // department.
        modelBuilder.Entity<DepartamentosRestriccionVenta>(entity =>
        {
            entity.HasKey(e => new { e.IdDepartamento, e.IdDepartamentoRequerido });
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.DepartamentosRestriccionVentaIdDepartamentoNavigation).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.IdDepartamentoRequeridoNavigation).WithMany(p => p.DepartamentosRestriccionVentaIdDepartamentoRequeridoNavigation).HasForeignKey(d => d.IdDepartamentoRequerido);
        });
        // Roles per department: one row per department and role.
        modelBuilder.Entity<DepartamentosRoles>(entity =>
        {
            entity.HasKey(e => new { e.IdDepartamento, e.IdRol });
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.DepartamentosRoles).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.IdRolNavigation).WithMany(p => p.DepartamentosRoles).HasForeignKey(d => d.IdRol);
        });
        // A warehouse belongs to one inventory and may be tied to a client through IdCliente.
        modelBuilder.Entity<Depositos>(entity =>
        {
            entity.HasKey(e => e.IdDeposito);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.Depositos).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Depositos).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<DescuentosPrP>(entity => entity.HasKey(e => e.IdDescuentoPrP));
        // A dispatch belongs to a company site and has a Modalidad; its status history is
        // DespachosEstado below.
        modelBuilder.Entity<Despachos>(entity =>
        {
            entity.HasKey(e => e.IdDespacho);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.Despachos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.ModalidadNavigation).WithMany(p => p.Despachos).HasForeignKey(d => d.Modalidad);
        });
        modelBuilder.Entity<DespachosEstado>(entity =>
        {
            entity.HasKey(e => e.IdEstadoDespacho);
            entity.HasOne(d => d.IdDespachoNavigation).WithMany(p => p.DespachosEstado).HasForeignKey(d => d.IdDespacho);
        });
        modelBuilder.Entity<DetalleArbol>(entity => entity.HasKey(e => new { e.IdCategoria, e.IdModulo }));
        modelBuilder.Entity<DiasComisionesCobranzas>(entity => entity.HasKey(e => e.Dia));
        // Keyed by IdPais alone, so this table can hold only one row per country. Its municipality
        // link uses three columns (IdPais, IdEstado, IdMunicipio) and shares IdPais with the key.
        modelBuilder.Entity<DireccionesCiudades>(entity =>
        {
            entity.HasKey(e => e.IdPais);
            entity.HasOne(d => d.DireccionesMunicipios).WithMany(p => p.DireccionesCiudades).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio });
        });
        // Each level of this location tree is keyed by its parent's full key plus its own id, and
        // points at the parent with that prefix: comunidad, parroquia, municipio, estado, país.
        modelBuilder.Entity<DireccionesComunidades>(entity =>
        {
            entity.HasKey(e => new { e.IdPais, e.IdEstado, e.IdMunicipio, e.IdParroquia, e.IdComunidad });
            entity.HasOne(d => d.DireccionesParroquias).WithMany(p => p.DireccionesComunidades).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio, d.IdParroquia });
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
        // DireccionesPaises is a separate entity from DdDireccionesPaises above, with its own key.
        modelBuilder.Entity<DireccionesPaises>(entity => entity.HasKey(e => e.IdPais));
        modelBuilder.Entity<DireccionesParroquias>(entity =>
        {
            entity.HasKey(e => new { e.IdPais, e.IdEstado, e.IdMunicipio, e.IdParroquia });
            entity.HasOne(d => d.DireccionesMunicipios).WithMany(p => p.DireccionesParroquias).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio });
        });
        modelBuilder.Entity<Distribuidores>(entity => entity.HasKey(e => e.IdDistribuidor));
        // Documents are keyed by IdFactura. The DocumentosExtEc link uses IdFactura, this entity's
        // own key, as foreign key and has no inverse collection. The DocumentosExtEc block below
        // declares the same navigation as one-to-one with DocumentosExtEc as dependent, so the two
        // declarations must be changed together.
        modelBuilder.Entity<Documentos>(entity =>
        {
            entity.HasKey(e => e.IdFactura);
            entity.HasOne(d => d.DocumentosExtEc).WithMany().HasForeignKey(d => d.IdFactura);
            entity.HasOne(d => d.IdPeriodoContingenciaNavigation).WithMany(p => p.Documentos).HasForeignKey(d => d.IdPeriodoContingencia);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.Documentos).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.SerieNavigation).WithMany(p => p.Documentos).HasForeignKey(d => d.Serie);
        });
        // Extensions per document and Tipo.
        modelBuilder.Entity<DocumentosExt>(entity =>
        {
            entity.HasKey(e => new { e.IdFactura, e.Tipo });
            entity.HasOne(d => d.IdFacturaNavigation).WithMany(p => p.DocumentosExt).HasForeignKey(d => d.IdFactura);
        });
        modelBuilder.Entity<DocumentosExtEc>(entity =>
        {
            entity.HasKey(e => e.IdFactura);
            // Declares DocumentosExtEc as a one-to-one dependent whose key is also its foreign key
            // to the document.
            entity.HasOne(d => d.IdFacturaNavigation).WithOne(p => p.DocumentosExtEc).HasForeignKey<DocumentosExtEc>(d => d.IdFactura);
        });
        // Extensions per document and operation id.
        modelBuilder.Entity<DocumentosExtPe>(entity =>
        {
            entity.HasKey(e => new { e.IdFactura, e.IdOperacion });
            entity.HasOne(d => d.IdFacturaNavigation).WithMany(p => p.DocumentosExtPe).HasForeignKey(d => d.IdFactura);
        });
        // UBL documents have their own Id, so one fiscal document can have several; envíos and
        // their messages hang below them.
        modelBuilder.Entity<DocumentosUbl>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdFacturaNavigation).WithMany(p => p.DocumentosUbl).HasForeignKey(d => d.IdFactura);
        });
        modelBuilder.Entity<DocumentosUblDestinosEnvios>(entity => entity.HasKey(e => e.Id));
        // An envío names its destination and its UBL document, and its messages are keyed per
        // envío by IdMensaje.
        modelBuilder.Entity<DocumentosUblEnvios>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdDestinoNavigation).WithMany(p => p.DocumentosUblEnvios).HasForeignKey(d => d.IdDestino);
            entity.HasOne(d => d.IdDocumentoUblNavigation).WithMany(p => p.DocumentosUblEnvios).HasForeignKey(d => d.IdDocumentoUbl);
        });
        modelBuilder.Entity<DocumentosUblEnviosMensajes>(entity =>
        {
            entity.HasKey(e => new { e.IdEnvio, e.IdMensaje });
            entity.HasOne(d => d.IdEnvioNavigation).WithMany(p => p.DocumentosUblEnviosMensajes).HasForeignKey(d => d.IdEnvio);
        });
        // Contingency periods belong to a company site; Documentos points at them through
        // IdPeriodoContingencia.
        modelBuilder.Entity<DocumentosUblPeriodosContigencia>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.DocumentosUblPeriodosContigencia).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        modelBuilder.Entity<EcAnuncios>(entity => entity.HasKey(e => e.IdAnuncio));
        // EcCategorias, EcCategoriasDocs and EcCategoriasItem are each keyed by IdTv alone, with
        // no links configured.
        modelBuilder.Entity<EcCategorias>(entity => entity.HasKey(e => e.IdTv));
        modelBuilder.Entity<EcCategoriasDocs>(entity => entity.HasKey(e => e.IdTv));
        modelBuilder.Entity<EcCategoriasItem>(entity => entity.HasKey(e => e.IdTv));
        // Shares the key name IdTv with the other EcCategorias* entities, but no relationship
        // between them is configured; only the link to requisitos is.
        modelBuilder.Entity<EcCategoriasRequisitos>(entity =>
        {
            entity.HasKey(e => e.IdTv);
            entity.HasOne(d => d.IdRequisitosNavigation).WithMany(p => p.EcCategoriasRequisitos).HasForeignKey(d => d.IdRequisitos);
        });
        // EcClientesItems, EcEstadoInventario, EcEstadoInventarioConexiones and EcUsuariosClientes
        // are keyed by IdCliente alone and have no configured links, so each holds one row per
        // client.
        modelBuilder.Entity<EcClientesItems>(entity => entity.HasKey(e => e.IdCliente));
        modelBuilder.Entity<EcDatosCuentasDepositar>(entity => entity.HasKey(e => e.IdCuenta));
        modelBuilder.Entity<EcDd>(entity => entity.HasKey(e => e.IdDd));
        // Keyed by the date itself: one row per day.
        modelBuilder.Entity<EcDias>(entity => entity.HasKey(e => e.Fecha));
        modelBuilder.Entity<EcDocs>(entity => entity.HasKey(e => e.IdDoc));
        // A three-column key (info code, table code and a string key field), so each requested
        // element is unique per table.
        modelBuilder.Entity<EcElementosSolicitados>(entity => entity.HasKey(e => new { e.CodigoInfo, e.CodigoTabla, e.CampoClaveCadena12 }));
        modelBuilder.Entity<EcElementosSolicitadosServidor>(entity => entity.HasKey(e => e.IdPunto));
        modelBuilder.Entity<EcEstadoInventario>(entity => entity.HasKey(e => e.IdCliente));
        modelBuilder.Entity<EcEstadoInventarioConexiones>(entity => entity.HasKey(e => e.IdCliente));
        modelBuilder.Entity<EcEstadosPedidos>(entity => entity.HasKey(e => e.IdEstado));
        // Events, payments and lines all belong to a pedido; payments and lines use composite keys
        // numbered within the pedido.
        modelBuilder.Entity<EcEventosPedidos>(entity =>
        {
            entity.HasKey(e => e.IdEvento);
            entity.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.EcEventosPedidos).HasForeignKey(d => d.IdPedido);
        });
        modelBuilder.Entity<EcPagosPedidos>(entity =>
        {
            entity.HasKey(e => new { e.IdPedido, e.NumeroPago });
            entity.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.EcPagosPedidos).HasForeignKey(d => d.IdPedido);
        });
        modelBuilder.Entity<EcPedidos>(entity => entity.HasKey(e => e.IdPedido));
        modelBuilder.Entity<EcPedidosDetalle>(entity =>
        {
            entity.HasKey(e => new { e.IdPedido, e.OrdenRenglon });
            entity.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.EcPedidosDetalle).HasForeignKey(d => d.IdPedido);
        });
        // A rename operation may carry an error code, linked to EcRenombrarCodigosError.
        modelBuilder.Entity<EcRenombrarCodigos>(entity =>
        {
            entity.HasKey(e => e.IdOperacion);
            entity.HasOne(d => d.CodigoErrorNavigation).WithMany(p => p.EcRenombrarCodigos).HasForeignKey(d => d.CodigoError);
        });
        modelBuilder.Entity<EcRenombrarCodigosError>(entity => entity.HasKey(e => e.IdCodigoError));
        modelBuilder.Entity<EcReportesVentasTags>(entity => entity.HasKey(e => e.IdItem));
        modelBuilder.Entity<EcRequisitos>(entity => entity.HasKey(e => e.IdRequisitos));
        modelBuilder.Entity<EcRequisitosCampos>(entity =>
        {
            entity.HasKey(e => new { e.IdRequisitos, e.NumeroCampo });
            entity.HasOne(d => d.IdRequisitosNavigation).WithMany(p => p.EcRequisitosCampos).HasForeignKey(d => d.IdRequisitos);
        });
        modelBuilder.Entity<EcRespuestaTransaccion>(entity => entity.HasKey(e => e.IdRespuesta));
        modelBuilder.Entity<EcTablaComisionTag>(entity => entity.HasKey(e => e.IdecTablaComisionTag));
        modelBuilder.Entity<EcTiposUsuarios>(entity => entity.HasKey(e => e.IdTipoUsuario));
        modelBuilder.Entity<EcTrazaErroresPagoElectronico>(entity => entity.HasKey(e => e.IdTraza));
        // A TV belongs to a company site and to an ambiente.
        modelBuilder.Entity<EcTv>(entity =>
        {
            entity.HasKey(e => e.IdTv);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.EcTv).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.EcTv).HasForeignKey(d => d.IdAmbiente);
        });
        modelBuilder.Entity<EcUsuarios>(entity => entity.HasKey(e => e.IdUsuario));
        modelBuilder.Entity<EcUsuariosClientes>(entity => entity.HasKey(e => e.IdCliente));
        modelBuilder.Entity<EcValores>(entity => entity.HasKey(e => e.IdTv));
        // A goods issue has thirteen links. IdMovProd and IdMovimientoAnulado each have their own
        // inverse collection so EF can tell them apart, and IdMovimientoComplemento pairs with
        // InverseIdMovimientoComplementoNavigation. The site link uses (IdCompania,
        // IdSedeCompania); all the others use one column.
        modelBuilder.Entity<EgresoMercancia>(entity =>
        {
            entity.HasKey(e => e.IdEgreso);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.EgresoMercancia).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdAjusteOrigenNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.IdAjusteOrigen);
            entity.HasOne(d => d.IdConductorNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.IdConductor);
            entity.HasOne(d => d.IdMovProdNavigation).WithMany(p => p.EgresoMercanciaIdMovProdNavigation).HasForeignKey(d => d.IdMovProd);
            entity.HasOne(d => d.IdMovimientoAnuladoNavigation).WithMany(p => p.EgresoMercanciaIdMovimientoAnuladoNavigation).HasForeignKey(d => d.IdMovimientoAnulado);
            entity.HasOne(d => d.IdMovimientoComplementoNavigation).WithMany(p => p.InverseIdMovimientoComplementoNavigation).HasForeignKey(d => d.IdMovimientoComplemento);
            entity.HasOne(d => d.IdPlacaNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.IdPlaca);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.IdTrasladoOrigenNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.IdTrasladoOrigen);
            entity.HasOne(d => d.IdVentaOrigenNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.IdVentaOrigen);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.MotivoPrincipalNavigation).WithMany(p => p.EgresoMercancia).HasForeignKey(d => d.MotivoPrincipal);
        });
        // Point data per issue, with the key (IdEgreso, IdEgresoPunto).
        modelBuilder.Entity<EgresoMercanciaPunto>(entity =>
        {
            entity.HasKey(e => new { e.IdEgreso, e.IdEgresoPunto });
            entity.HasOne(d => d.IdEgresoNavigation).WithMany(p => p.EgresoMercanciaPunto).HasForeignKey(d => d.IdEgreso);
        });
        modelBuilder.Entity<EmpresasCourier>(entity =>
        {
            entity.HasKey(e => e.IdEmpresa);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.EmpresasCourier).HasForeignKey(d => d.IdPais);
        });
        // TipoNmrequerido is used alone for the account type and first in (TipoNmrequerido,
        // SubTipoNmrequerido) for the report subtype, so the subtype must belong to that type.
        modelBuilder.Entity<EnlaceCuentas>(entity =>
        {
            entity.HasKey(e => e.IdEnlace);
            entity.HasOne(d => d.TipoNmrequeridoNavigation).WithMany(p => p.EnlaceCuentas).HasForeignKey(d => d.TipoNmrequerido);
            entity.HasOne(d => d.TiposCuentasContablesInformes).WithMany(p => p.EnlaceCuentas).HasForeignKey(d => new { d.TipoNmrequerido, d.SubTipoNmrequerido });
        });
        modelBuilder.Entity<ErnActividades>(entity => entity.HasKey(e => e.IdActividad));
        modelBuilder.Entity<ErnAnotacionesPaciente>(entity =>
        {
            entity.HasKey(e => e.IdAnotacion);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.ErnAnotacionesPaciente).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
        });
        // An appointment links to the patient by (IdCliente, IdPaciente) and to the client by
        // IdCliente alone. Both links share IdCliente, so they always name the same client.
        modelBuilder.Entity<ErnCitas>(entity =>
        {
            entity.HasKey(e => e.IdCita);
            entity.HasOne(d => d.CategoriaNavigation).WithMany(p => p.ErnCitas).HasForeignKey(d => d.Categoria);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.ErnCitas).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
            entity.HasOne(d => d.IdActividadNavigation).WithMany(p => p.ErnCitas).HasForeignKey(d => d.IdActividad);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ErnCitas).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.ErnCitas).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.OrdenServicioAsignadaNavigation).WithMany(p => p.ErnCitas).HasForeignKey(d => d.OrdenServicioAsignada);
            entity.HasOne(d => d.ServidorNavigation).WithMany(p => p.ErnCitas).HasForeignKey(d => d.Servidor);
        });
        modelBuilder.Entity<ErnOdontograma>(entity =>
        {
            entity.HasKey(e => e.IdOdontograma);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.ErnOdontograma).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
        });
        // Borde and Color are two references kept apart by distinct inverse collections.
        modelBuilder.Entity<ErnOdontogramaEstado>(entity =>
        {
            entity.HasKey(e => e.IdEstado);
            entity.HasOne(d => d.BordeNavigation).WithMany(p => p.ErnOdontogramaEstadoBordeNavigation).HasForeignKey(d => d.Borde);
            entity.HasOne(d => d.ColorNavigation).WithMany(p => p.ErnOdontogramaEstadoColorNavigation).HasForeignKey(d => d.Color);
        });
        // One state per tooth: the key is (IdOdontograma, IdPieza).
        modelBuilder.Entity<ErnOdontogramaPiezas>(entity =>
        {
            entity.HasKey(e => new { e.IdOdontograma, e.IdPieza });
            entity.HasOne(d => d.IdEstadoNavigation).WithMany(p => p.ErnOdontogramaPiezas).HasForeignKey(d => d.IdEstado);
            entity.HasOne(d => d.IdOdontogramaNavigation).WithMany(p => p.ErnOdontogramaPiezas).HasForeignKey(d => d.IdOdontograma);
        });
        // A treatment plan belongs to a patient, a company and a staff member. Consultas,
        // controles, cuotas, post-cuotas and attendance rows hang below it.
        modelBuilder.Entity<ErnPlanesDeTratamiento>(entity =>
        {
            entity.HasKey(e => e.IdPlan);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.ErnPlanesDeTratamiento).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.ErnPlanesDeTratamiento).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.ErnPlanesDeTratamiento).HasForeignKey(d => d.IdPersonal);
        });
        // Attendance can point at a paid consulta, a paid control and a paid cuota through three
        // separate links.
        modelBuilder.Entity<ErnPlanesDeTratamientoAsistenciaPaciente>(entity =>
        {
            entity.HasKey(e => e.IdAsistencia);
            entity.HasOne(d => d.ConsultaPagadaNavigation).WithMany(p => p.ErnPlanesDeTratamientoAsistenciaPaciente).HasForeignKey(d => d.ConsultaPagada);
            entity.HasOne(d => d.ControlPagadoNavigation).WithMany(p => p.ErnPlanesDeTratamientoAsistenciaPaciente).HasForeignKey(d => d.ControlPagado);
            entity.HasOne(d => d.CuotaPagadaNavigation).WithMany(p => p.ErnPlanesDeTratamientoAsistenciaPaciente).HasForeignKey(d => d.CuotaPagada);
            entity.HasOne(d => d.IdPlanTratamientoNavigation).WithMany(p => p.ErnPlanesDeTratamientoAsistenciaPaciente).HasForeignKey(d => d.IdPlanTratamiento);
        });
        modelBuilder.Entity<ErnPlanesDeTratamientoConsultas>(entity =>
        {
            entity.HasKey(e => e.IdConsulta);
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ErnPlanesDeTratamientoConsultas).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdPlanNavigation).WithMany(p => p.ErnPlanesDeTratamientoConsultas).HasForeignKey(d => d.IdPlan);
        });
        modelBuilder.Entity<ErnPlanesDeTratamientoControles>(entity =>
        {
            entity.HasKey(e => e.IdControl);
            entity.HasOne(d => d.IdPlanNavigation).WithMany(p => p.ErnPlanesDeTratamientoControles).HasForeignKey(d => d.IdPlan);
        });
        modelBuilder.Entity<ErnPlanesDeTratamientoCuotas>(entity =>
        {
            entity.HasKey(e => e.IdCuota);
            entity.HasOne(d => d.IdPlanNavigation).WithMany(p => p.ErnPlanesDeTratamientoCuotas).HasForeignKey(d => d.IdPlan);
        });
        modelBuilder.Entity<ErnPlanesDeTratamientoPostCuotas>(entity =>
        {
            entity.HasKey(e => e.IdCuota);
            entity.HasOne(d => d.IdPlanNavigation).WithMany(p => p.ErnPlanesDeTratamientoPostCuotas).HasForeignKey(d => d.IdPlan);
        });
        modelBuilder.Entity<ErogacionBancos>(entity => entity.HasKey(e => e.IdErogacion));
        modelBuilder.Entity<Esbotones>(entity => entity.HasKey(e => e.IdCategoria));
        modelBuilder.Entity<EsquemaRetencionesImpuestos>(entity => entity.HasKey(e => e.IdEsquema));
        // Keyed by IdEsquema alone, like its header, so the detail table holds one row per scheme.
        modelBuilder.Entity<EsquemaRetencionesImpuestosDetalle>(entity => entity.HasKey(e => e.IdEsquema));
        // Commission schemes are keyed per company site and IdEsquema.
        modelBuilder.Entity<EsquemasComisiones>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdEsquema });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.EsquemasComisiones).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        // Keyed by IdCompania alone while the scheme link uses three columns, so this table holds
        // one row per company.
        modelBuilder.Entity<EsquemasComisionesVentasBrutasRutas>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.EsquemasComisiones).WithMany(p => p.EsquemasComisionesVentasBrutasRutas).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania, d.IdEsquema });
            entity.HasOne(d => d.IdRutaNavigation).WithMany(p => p.EsquemasComisionesVentasBrutasRutas).HasForeignKey(d => d.IdRuta);
        });
        // Workstations and groups are many-to-many through EstacionesDeTrabajoGrupos (IdEstacion,
        // IdGrupo).
        modelBuilder.Entity<EstacionesDeTrabajo>(entity =>
        {
            entity.HasKey(e => e.IdEstacion);
            entity.HasMany(d => d.IdGrupo).WithMany(p => p.IdEstacion).UsingEntity<Dictionary<string, object>>("EstacionesDeTrabajoGrupos", r => r.HasOne<Grupos>().WithMany().HasForeignKey("IdGrupo"), l => l.HasOne<EstacionesDeTrabajo>().WithMany().HasForeignKey("IdEstacion"));
        });
        modelBuilder.Entity<Eventos>(entity => entity.HasKey(e => e.IdEvento));
        modelBuilder.Entity<Extensiones>(entity => entity.HasKey(e => e.IdExtension));
        // A financing has a company site, client, currency, collector and status; its instalments
        // below are keyed by (IdFinanciamiento, IdCuota).
        modelBuilder.Entity<Financiamientos>(entity =>
        {
            entity.HasKey(e => e.IdFinanciamiento);
            entity.HasOne(d => d.CobradorActualNavigation).WithMany(p => p.Financiamientos).HasForeignKey(d => d.CobradorActual);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.Financiamientos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.Financiamientos).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.Financiamientos).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.StatusSolicitudNavigation).WithMany(p => p.Financiamientos).HasForeignKey(d => d.StatusSolicitud);
        });
        // Each instalment may point at an account movement through IdMovimientoCuenta.
        modelBuilder.Entity<FinanciamientosCuotas>(entity =>
        {
            entity.HasKey(e => new { e.IdFinanciamiento, e.IdCuota });
            entity.HasOne(d => d.IdFinanciamientoNavigation).WithMany(p => p.FinanciamientosCuotas).HasForeignKey(d => d.IdFinanciamiento);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.FinanciamientosCuotas).HasForeignKey(d => d.IdMovimientoCuenta);
        });
        modelBuilder.Entity<FinanciamientosStatusSolicitud>(entity => entity.HasKey(e => e.IdStatus));
        modelBuilder.Entity<FormasDePago>(entity =>
        {
            entity.HasKey(e => e.IdFormaDePago);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.FormasDePago).HasForeignKey(d => d.MonedaExtranjera);
        });
        // The key spans payment form, company, site and tax. The tariff link is (IdImpuestoPago,
        // IdTarifa), and IdTarifa is not part of the key, so there is one tariff per form, site
        // and tax.
        modelBuilder.Entity<FormasDePagoImpuestos>(entity =>
        {
            entity.HasKey(e => new { e.IdFormaDePago, e.IdCompania, e.IdSedeCompania, e.IdImpuestoPago });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.FormasDePagoImpuestos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.ImpuestosPagosTarifas).WithMany(p => p.FormasDePagoImpuestos).HasForeignKey(d => new { d.IdImpuestoPago, d.IdTarifa });
        });
        // Cheque layout fields per bank, with the key (IdBanco, IdCampo).
        modelBuilder.Entity<FormatosCheques>(entity =>
        {
            entity.HasKey(e => new { e.IdBanco, e.IdCampo });
            entity.HasOne(d => d.IdBancoNavigation).WithMany(p => p.FormatosCheques).HasForeignKey(d => d.IdBanco);
        });
        // Keyed by the table name, with no links.
        modelBuilder.Entity<Ftsborrar>(entity => entity.HasKey(e => e.Tabla));
        modelBuilder.Entity<GaaCanalDeReserva>(entity => entity.HasKey(e => e.IdCanal));
        modelBuilder.Entity<GaaCategoriaOcupacionPersona>(entity => entity.HasKey(e => e.IdCategoria));
        // Each key column is also a link (category, inventory, channel, list), so there is one
        // price per category in each inventory, channel and list.
        modelBuilder.Entity<GaaCategoriaOcupacionPersonaPrecios>(entity =>
        {
            entity.HasKey(e => new { e.IdCategoria, e.Inv, e.Canal, e.IdLista });
            entity.HasOne(d => d.CanalNavigation).WithMany(p => p.GaaCategoriaOcupacionPersonaPrecios).HasForeignKey(d => d.Canal);
            entity.HasOne(d => d.IdCategoriaNavigation).WithMany(p => p.GaaCategoriaOcupacionPersonaPrecios).HasForeignKey(d => d.IdCategoria);
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.GaaCategoriaOcupacionPersonaPrecios).HasForeignKey(d => d.IdLista);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.GaaCategoriaOcupacionPersonaPrecios).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.GaaCategoriaOcupacionPersonaPrecios).HasForeignKey(d => d.MonedaTransaccion);
        });
        // Property categories have a Tipo; their prices below use the same four-part key as the
        // occupancy prices.
        modelBuilder.Entity<GaaCategoriasInmueblesLocales>(entity =>
        {
            entity.HasKey(e => e.IdCategoria);
            entity.HasOne(d => d.TipoNavigation).WithMany(p => p.GaaCategoriasInmueblesLocales).HasForeignKey(d => d.Tipo);
        });
        modelBuilder.Entity<GaaCategoriasInmueblesLocalesPrecios>(entity =>
        {
            entity.HasKey(e => new { e.IdCategoria, e.Inv, e.Canal, e.IdLista });
            entity.HasOne(d => d.CanalNavigation).WithMany(p => p.GaaCategoriasInmueblesLocalesPrecios).HasForeignKey(d => d.Canal);
            entity.HasOne(d => d.IdCategoriaNavigation).WithMany(p => p.GaaCategoriasInmueblesLocalesPrecios).HasForeignKey(d => d.IdCategoria);
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.GaaCategoriasInmueblesLocalesPrecios).HasForeignKey(d => d.IdLista);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.GaaCategoriasInmueblesLocalesPrecios).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.GaaCategoriasInmueblesLocalesPrecios).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<GaaCategoriasInmueblesLocalesPreciosHistorico>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<GaaCategoriasInmueblesLocalesTipos>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<GaaCiclosFacturacion>(entity =>
        {
            entity.HasKey(e => e.IdCiclo);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.GaaCiclosFacturacion).HasForeignKey(d => d.IdCompania);
        });
        // A contract is on one local of one property, linked by (IdInmueble, IdLocal), the
        // GaaInmueblesLocales key.
        modelBuilder.Entity<GaaContratos>(entity =>
        {
            entity.HasKey(e => e.IdContrato);
            entity.HasOne(d => d.GaaInmueblesLocales).WithMany(p => p.GaaContratos).HasForeignKey(d => new { d.IdInmueble, d.IdLocal });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.GaaContratos).HasForeignKey(d => d.IdCompania);
        });
        // Tenants per contract, with the key (IdContrato, IdCliente); IdMandato ties the row to an
        // administration mandate.
        modelBuilder.Entity<GaaContratosClientes>(entity =>
        {
            entity.HasKey(e => new { e.IdContrato, e.IdCliente });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.GaaContratosClientes).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdContratoNavigation).WithMany(p => p.GaaContratosClientes).HasForeignKey(d => d.IdContrato);
            entity.HasOne(d => d.IdMandatoNavigation).WithMany(p => p.GaaContratosClientes).HasForeignKey(d => d.IdMandato);
        });
        modelBuilder.Entity<GaaContratosPeriodos>(entity =>
        {
            entity.HasKey(e => e.IdContratoPeriodo);
            entity.HasOne(d => d.IdContratoNavigation).WithMany(p => p.GaaContratosPeriodos).HasForeignKey(d => d.IdContrato);
        });
        modelBuilder.Entity<GaaEstadiaOcupacionPersonas>(entity =>
        {
            entity.HasKey(e => new { e.IdEstadia, e.IdCategoria });
            entity.HasOne(d => d.IdCategoriaNavigation).WithMany(p => p.GaaEstadiaOcupacionPersonas).HasForeignKey(d => d.IdCategoria);
            entity.HasOne(d => d.IdEstadiaNavigation).WithMany(p => p.GaaEstadiaOcupacionPersonas).HasForeignKey(d => d.IdEstadia);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.GaaEstadiaOcupacionPersonas).HasForeignKey(d => d.MonedaTransaccion);
        });
        // A stay has two staff links, PersonalEntrega and PersonalRecibe, with separate inverse
        // collections; the client site uses (IdCliente, IdSede).
        modelBuilder.Entity<GaaEstadias>(entity =>
        {
            entity.HasKey(e => e.IdEstadia);
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.GaaEstadias).HasForeignKey(d => new { d.IdCliente, d.IdSede });
            entity.HasOne(d => d.IdCanalDeReservaNavigation).WithMany(p => p.GaaEstadias).HasForeignKey(d => d.IdCanalDeReserva);
            entity.HasOne(d => d.IdVentaFinalNavigation).WithMany(p => p.GaaEstadias).HasForeignKey(d => d.IdVentaFinal);
            entity.HasOne(d => d.LimpiezaAcargoDeNavigation).WithMany(p => p.GaaEstadias).HasForeignKey(d => d.LimpiezaAcargoDe);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.GaaEstadias).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.PersonalEntregaNavigation).WithMany(p => p.GaaEstadiasPersonalEntregaNavigation).HasForeignKey(d => d.PersonalEntrega);
            entity.HasOne(d => d.PersonalRecibeNavigation).WithMany(p => p.GaaEstadiasPersonalRecibeNavigation).HasForeignKey(d => d.PersonalRecibe);
        });
        modelBuilder.Entity<GaaEstadiasAbonos>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdEstadiaNavigation).WithMany(p => p.GaaEstadiasAbonos).HasForeignKey(d => d.IdEstadia);
        });
        // A stay account line points at a local in a company site by four columns, in the order of
        // the GaaInmueblesLocalesCompaniasSede key.
        modelBuilder.Entity<GaaEstadiasCuentas>(entity =>
        {
            entity.HasKey(e => e.IdEstadiaCuenta);
            entity.HasOne(d => d.GaaInmueblesLocalesCompaniasSede).WithMany(p => p.GaaEstadiasCuentas).HasForeignKey(d => new { d.IdInmueble, d.IdLocal, d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdConceptoNavigation).WithMany(p => p.GaaEstadiasCuentas).HasForeignKey(d => d.IdConcepto);
            entity.HasOne(d => d.IdEstadiaNavigation).WithMany(p => p.GaaEstadiasCuentas).HasForeignKey(d => d.IdEstadia);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.GaaEstadiasCuentas).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<GaaEstadiasCuentasConceptos>(entity => entity.HasKey(e => e.IdConcepto));
        modelBuilder.Entity<GaaEstadiasCuentasSubConceptos>(entity =>
        {
            entity.HasKey(e => new { e.IdConcepto, e.IdSubConcepto });
            entity.HasOne(d => d.IdConceptoNavigation).WithMany(p => p.GaaEstadiasCuentasSubConceptos).HasForeignKey(d => d.IdConcepto);
        });
        // An event links to the current local (Inmueble, Local) and to the previous one
        // (InmuebleAnterior, LocalAnterior); two inverse collections keep the roles apart.
        modelBuilder.Entity<GaaEstadiasEventos>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.GaaInmueblesLocales).WithMany(p => p.GaaEstadiasEventosGaaInmueblesLocales).HasForeignKey(d => new { d.Inmueble, d.Local });
            entity.HasOne(d => d.GaaInmueblesLocalesNavigation).WithMany(p => p.GaaEstadiasEventosGaaInmueblesLocalesNavigation).HasForeignKey(d => new { d.InmuebleAnterior, d.LocalAnterior });
            entity.HasOne(d => d.IdEstadiaNavigation).WithMany(p => p.GaaEstadiasEventos).HasForeignKey(d => d.IdEstadia);
            entity.HasOne(d => d.TipoNavigation).WithMany(p => p.GaaEstadiasEventos).HasForeignKey(d => d.Tipo);
        });
        modelBuilder.Entity<GaaEstadiasEventosTipos>(entity => entity.HasKey(e => e.Id));
        // Nights are keyed per stay, night, property and local. MovimientoInventarioA and Ventas
        // point at a night with these four columns in the same order.
        modelBuilder.Entity<GaaEstadiasNoches>(entity =>
        {
            entity.HasKey(e => new { e.IdEstadia, e.IdNoche, e.IdInmueble, e.IdLocal });
            entity.HasOne(d => d.GaaInmueblesLocales).WithMany(p => p.GaaEstadiasNoches).HasForeignKey(d => new { d.IdInmueble, d.IdLocal });
            entity.HasOne(d => d.IdEstadiaNavigation).WithMany(p => p.GaaEstadiasNoches).HasForeignKey(d => d.IdEstadia);
            entity.HasOne(d => d.IdNocheNavigation).WithMany(p => p.GaaEstadiasNoches).HasForeignKey(d => d.IdNoche);
        });
        modelBuilder.Entity<GaaInmuebles>(entity =>
        {
            entity.HasKey(e => e.IdInmueble);
            entity.HasOne(d => d.DireccionesMunicipios).WithMany(p => p.GaaInmuebles).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio });
            entity.HasOne(d => d.IdZonaNavigation).WithMany(p => p.GaaInmuebles).HasForeignKey(d => d.IdZona);
            entity.HasOne(d => d.PropietarioNavigation).WithMany(p => p.GaaInmuebles).HasForeignKey(d => d.Propietario);
        });
        // A local is keyed by (IdInmueble, IdLocal) and is the target of most Gaa links;
        // IdInmueble alone also links it to its property.
        modelBuilder.Entity<GaaInmueblesLocales>(entity =>
        {
            entity.HasKey(e => new { e.IdInmueble, e.IdLocal });
            entity.HasOne(d => d.CategoriaNavigation).WithMany(p => p.GaaInmueblesLocales).HasForeignKey(d => d.Categoria);
            entity.HasOne(d => d.IdInmuebleNavigation).WithMany(p => p.GaaInmueblesLocales).HasForeignKey(d => d.IdInmueble);
            entity.HasOne(d => d.PropietarioNavigation).WithMany(p => p.GaaInmueblesLocales).HasForeignKey(d => d.Propietario);
        });
        modelBuilder.Entity<GaaInmueblesLocalesCompaniasSede>(entity =>
        {
            entity.HasKey(e => new { e.IdInmueble, e.IdLocal, e.IdCompania, e.IdSedeCompania });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.GaaInmueblesLocalesCompaniasSede).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.GaaInmueblesLocales).WithMany(p => p.GaaInmueblesLocalesCompaniasSede).HasForeignKey(d => new { d.IdInmueble, d.IdLocal });
        });
        // Keyed by IdInmueble alone while linked to a local by (IdInmueble, IdLocal), so the table
        // holds one price row per property.
        modelBuilder.Entity<GaaInmueblesLocalesPrecios>(entity =>
        {
            entity.HasKey(e => e.IdInmueble);
            entity.HasOne(d => d.CanalNavigation).WithMany(p => p.GaaInmueblesLocalesPrecios).HasForeignKey(d => d.Canal);
            entity.HasOne(d => d.GaaInmueblesLocales).WithMany(p => p.GaaInmueblesLocalesPrecios).HasForeignKey(d => new { d.IdInmueble, d.IdLocal });
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.GaaInmueblesLocalesPrecios).HasForeignKey(d => d.IdLista);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.GaaInmueblesLocalesPrecios).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.GaaInmueblesLocalesPrecios).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<GaaInmueblesLocalesPreciosHistorico>(entity => entity.HasKey(e => e.Id));
        // Keyed by IdInmueble alone, so there is one service row per property, whatever local it
        // names.
        modelBuilder.Entity<GaaInmueblesLocalesServicios>(entity =>
        {
            entity.HasKey(e => e.IdInmueble);
            entity.HasOne(d => d.GaaInmueblesLocales).WithMany(p => p.GaaInmueblesLocalesServicios).HasForeignKey(d => new { d.IdInmueble, d.IdLocal });
            entity.HasOne(d => d.IdServicioNavigation).WithMany(p => p.GaaInmueblesLocalesServicios).HasForeignKey(d => d.IdServicio);
        });
        modelBuilder.Entity<GaaMandatosAdministracion>(entity =>
        {
            entity.HasKey(e => e.IdMandato);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.GaaMandatosAdministracion).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.IdPropietarioNavigation).WithMany(p => p.GaaMandatosAdministracion).HasForeignKey(d => d.IdPropietario);
            // TablaRetencionesDetalle on the mandate is left out of the model, and
            // TablaRetencionesDetalle ignores its GaaMandatosAdministracion property in turn. No
            // relationship exists between them, and both properties are neither loaded nor saved.
            entity.Ignore(e => e.TablaRetencionesDetalle);
        });
        modelBuilder.Entity<GaaMandatosAdministracionBeneficiarios>(entity =>
        {
            entity.HasKey(e => new { e.IdMandato, e.Rif });
            entity.HasOne(d => d.IdMandatoNavigation).WithMany(p => p.GaaMandatosAdministracionBeneficiarios).HasForeignKey(d => d.IdMandato);
        });
        modelBuilder.Entity<GaaPersonalDeLimpieza>(entity =>
        {
            entity.HasKey(e => e.IdPersonalLimpieza);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.GaaPersonalDeLimpieza).HasForeignKey(d => d.IdProveedor);
        });
        modelBuilder.Entity<GaaPreCuentaPropietario>(entity => entity.HasKey(e => e.IdPreCuentaPropietario));
        modelBuilder.Entity<GaaPreCuentaPropietarioDetalles>(entity =>
        {
            entity.HasKey(e => e.IdPreCuentaPropietarioDetalle);
            entity.HasOne(d => d.IdPreCuentaPropietarioNavigation).WithMany(p => p.GaaPreCuentaPropietarioDetalles).HasForeignKey(d => d.IdPreCuentaPropietario);
        });
        // Two sales links, CodigoVentaInquilino and CodigoVentaInquilino2, with separate inverse
        // collections. The withholding link uses three columns in the order of the
        // TablaRetencionesDetalle key.
        modelBuilder.Entity<GaaPreFacturacionArrendamiento>(entity =>
        {
            entity.HasKey(e => e.IdPreFacturacion);
            entity.HasOne(d => d.CodigoVentaInquilino2Navigation).WithMany(p => p.GaaPreFacturacionArrendamientoCodigoVentaInquilino2Navigation).HasForeignKey(d => d.CodigoVentaInquilino2);
            entity.HasOne(d => d.CodigoVentaInquilinoNavigation).WithMany(p => p.GaaPreFacturacionArrendamientoCodigoVentaInquilinoNavigation).HasForeignKey(d => d.CodigoVentaInquilino);
            entity.HasOne(d => d.CuotaPeriodoNavigation).WithMany(p => p.GaaPreFacturacionArrendamiento).HasForeignKey(d => d.CuotaPeriodo);
            entity.HasOne(d => d.IdCicloFacturacionNavigation).WithMany(p => p.GaaPreFacturacionArrendamiento).HasForeignKey(d => d.IdCicloFacturacion);
            entity.HasOne(d => d.IdContratoNavigation).WithMany(p => p.GaaPreFacturacionArrendamiento).HasForeignKey(d => d.IdContrato);
            entity.HasOne(d => d.TablaRetencionesDetalle).WithMany(p => p.GaaPreFacturacionArrendamiento).HasForeignKey(d => new { d.IslrArrIdRetencion, d.IslrArrPersoneriaBeneficiario, d.IslrArrDomicilioBeneficiario });
        });
        modelBuilder.Entity<GaaPreFacturacionArrendamientoDetalles>(entity =>
        {
            entity.HasKey(e => e.IdPreFacturacionDetalle);
            entity.HasOne(d => d.IdConceptoNavigation).WithMany(p => p.GaaPreFacturacionArrendamientoDetalles).HasForeignKey(d => d.IdConcepto);
            entity.HasOne(d => d.IdPreFacturacionNavigation).WithMany(p => p.GaaPreFacturacionArrendamientoDetalles).HasForeignKey(d => d.IdPreFacturacion);
        });
        modelBuilder.Entity<GaaServiciosInmuebles>(entity =>
        {
            entity.HasKey(e => e.IdServicio);
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.GaaServiciosInmuebles).HasForeignKey(d => d.IdItem);
        });
        // Two many-to-many sets. GruposGruposPuntos stores IdGrupoCliente for the point group and
        // a column named IdGrupoNavigation for this group; GruposPantallas stores IdPantalla and
        // IdGrupo.
        modelBuilder.Entity<Grupos>(entity =>
        {
            entity.HasKey(e => e.IdGrupo);
            entity.HasMany(d => d.IdGrupoCliente).WithMany(p => p.IdGrupoNavigation).UsingEntity<Dictionary<string, object>>("GruposGruposPuntos", r => r.HasOne<GruposPuntos>().WithMany().HasForeignKey("IdGrupoCliente"), l => l.HasOne<Grupos>().WithMany().HasForeignKey("IdGrupoNavigation"));
            entity.HasMany(d => d.Pantallas).WithMany(p => p.IdGrupo).UsingEntity<Dictionary<string, object>>("GruposPantallas", r => r.HasOne<Pantallas>().WithMany().HasForeignKey("IdPantalla"), l => l.HasOne<Grupos>().WithMany().HasForeignKey("IdGrupo"));
        });
        modelBuilder.Entity<GruposAreaDeTrabajo>(entity =>
        {
            entity.HasKey(e => new { e.IdGrupo, e.IdModulo, e.IdArea });
            // The database fills CreadoFecha with getdate() when an insert leaves it at its CLR
            // default, because EF omits a property that has a default value SQL in that case.
            entity.Property(e => e.CreadoFecha).HasDefaultValueSql("(getdate())");
            entity.HasOne(d => d.IdGrupoNavigation).WithMany(p => p.GruposAreaDeTrabajo).HasForeignKey(d => d.IdGrupo);
            entity.HasOne(d => d.ModulosAreasDeTrabajo).WithMany(p => p.GruposAreaDeTrabajo).HasForeignKey(d => new { d.IdModulo, d.IdArea });
        });
        modelBuilder.Entity<GruposClientes>(entity => entity.HasKey(e => e.IdGrupo));
        modelBuilder.Entity<GruposClientesUsuariosAweb>(entity =>
        {
            entity.HasKey(e => e.IdUsuarioAweb);
            entity.HasOne(d => d.IdGrupoNavigation).WithMany(p => p.GruposClientesUsuariosAweb).HasForeignKey(d => d.IdGrupo);
        });
        // Keyed by IdGrupo alone. GruposDepositosDepositos below also has the key IdGrupo, so each
        // group has one warehouse row in that table.
        modelBuilder.Entity<GruposDepositos>(entity =>
        {
            entity.HasKey(e => e.IdGrupo);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.GruposDepositos).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<GruposDepositosDepositos>(entity =>
        {
            entity.HasKey(e => e.IdGrupo);
            entity.HasOne(d => d.Depositos).WithMany(p => p.GruposDepositosDepositos).HasForeignKey(d => d.IdDeposito);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.GruposDepositosDepositos).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<GruposInventarios>(entity =>
        {
            entity.HasKey(e => e.IdGrupoInventario);
            entity.HasMany(d => d.IdInventario).WithMany(p => p.IdGrupoInventario).UsingEntity<Dictionary<string, object>>("GruposInventariosInventarios", r => r.HasOne<Inventarios>().WithMany().HasForeignKey("IdInventario"), l => l.HasOne<GruposInventarios>().WithMany().HasForeignKey("IdGrupoInventario"));
        });
        // Permissions delegated between groups are keyed by point group, origin and delegate; the
        // Temp table has the same key and no links.
        modelBuilder.Entity<GruposPermisos>(entity => entity.HasKey(e => new { e.GrupoPunto, e.GrupoOrigen, e.GrupoDelegado }));
        modelBuilder.Entity<GruposPermisosTemp>(entity => entity.HasKey(e => new { e.GrupoPunto, e.GrupoOrigen, e.GrupoDelegado }));
        modelBuilder.Entity<GruposPuntos>(entity => entity.HasKey(e => e.IdGrupo));
        modelBuilder.Entity<GuiasDespacho>(entity =>
        {
            entity.HasKey(e => e.IdGuia);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.GuiasDespacho).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.GuiasDespacho).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.IdStatusNavigation).WithMany(p => p.GuiasDespacho).HasForeignKey(d => d.IdStatus);
        });
        modelBuilder.Entity<GuiasDespachoStatus>(entity => entity.HasKey(e => e.IdStatus));
        // Status history rows name both the guía and the status.
        modelBuilder.Entity<GuiasDespachoStatusHistorial>(entity =>
        {
            entity.HasKey(e => e.IdGuiasDespachoStatusHistorial);
            entity.HasOne(d => d.IdGuiaNavigation).WithMany(p => p.GuiasDespachoStatusHistorial).HasForeignKey(d => d.IdGuia);
            entity.HasOne(d => d.IdStatusNavigation).WithMany(p => p.GuiasDespachoStatusHistorial).HasForeignKey(d => d.IdStatus);
        });
        modelBuilder.Entity<Imagenes>(entity =>
        {
            entity.HasKey(e => e.IdImagen);
            // GlobalId gets newid() from the database when a row is inserted with its default
            // value.
            entity.Property(e => e.GlobalId).HasDefaultValueSql("(newid())");
        });
        modelBuilder.Entity<ImpCodArancel>(entity => entity.HasKey(e => e.IdCodigoArancel));
        modelBuilder.Entity<Impuestos>(entity => entity.HasKey(e => e.IdImpuesto));
        modelBuilder.Entity<ImpuestosPagos>(entity =>
        {
            entity.HasKey(e => e.IdImpuestoPago);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.ImpuestosPagos).HasForeignKey(d => d.IdPais);
        });
        modelBuilder.Entity<ImpuestosPagosTarifas>(entity =>
        {
            entity.HasKey(e => new { e.IdImpuestoPago, e.IdTarifa });
            entity.HasOne(d => d.IdImpuestoPagoNavigation).WithMany(p => p.ImpuestosPagosTarifas).HasForeignKey(d => d.IdImpuestoPago);
        });
        modelBuilder.Entity<ImpuestosRebajasBaseLegal>(entity => entity.HasKey(e => e.IdRebaja));
        modelBuilder.Entity<InfoSeriales>(entity => entity.HasKey(e => e.Serial));
        // Mirrors EgresoMercancia for receipts: the same thirteen links and the same separate
        // inverse collections for IdMovProd and IdMovimientoAnulado.
        modelBuilder.Entity<IngresoMercancia>(entity =>
        {
            entity.HasKey(e => e.IdIngreso);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.IngresoMercancia).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdAjusteOrigenNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.IdAjusteOrigen);
            entity.HasOne(d => d.IdConductorNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.IdConductor);
            entity.HasOne(d => d.IdMovProdNavigation).WithMany(p => p.IngresoMercanciaIdMovProdNavigation).HasForeignKey(d => d.IdMovProd);
            entity.HasOne(d => d.IdMovimientoAnuladoNavigation).WithMany(p => p.IngresoMercanciaIdMovimientoAnuladoNavigation).HasForeignKey(d => d.IdMovimientoAnulado);
            entity.HasOne(d => d.IdMovimientoComplementoNavigation).WithMany(p => p.InverseIdMovimientoComplementoNavigation).HasForeignKey(d => d.IdMovimientoComplemento);
            entity.HasOne(d => d.IdPlacaNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.IdPlaca);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.IdTrasladoOrigenNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.IdTrasladoOrigen);
            entity.HasOne(d => d.IdVentaOrigenNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.IdVentaOrigen);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.MotivoPrincipalNavigation).WithMany(p => p.IngresoMercancia).HasForeignKey(d => d.MotivoPrincipal);
        });
        modelBuilder.Entity<IngresoMercanciaPunto>(entity =>
        {
            entity.HasKey(e => new { e.IdIngreso, e.IdIngresoPunto });
            entity.HasOne(d => d.IdIngresoNavigation).WithMany(p => p.IngresoMercanciaPunto).HasForeignKey(d => d.IdIngreso);
        });
        modelBuilder.Entity<IngresoProductos>(entity => entity.HasKey(e => e.IdIngresoProductos));
        modelBuilder.Entity<IngresoProductosDetalle>(entity =>
        {
            entity.HasKey(e => e.IdIngresoProductosDetalle);
            entity.HasOne(d => d.IdIngresoProductosNavigation).WithMany(p => p.IngresoProductosDetalle).HasForeignKey(d => d.IdIngresoProductos);
        });
        // IdItemInstalacion is the key and also the first column of the item-unit link
        // (IdItemInstalacion, IdUnidadInstalacion), so each item appears once whatever its unit.
        // ItemsUnidadesNavigation is ignored, as is the matching property on ItemsUnidades, so
        // only the ItemsUnidades link is mapped.
        modelBuilder.Entity<InstalacionDefinicionesDetalle>(entity =>
        {
            entity.HasKey(e => e.IdItemInstalacion);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.InstalacionDefinicionesDetalle).HasForeignKey(d => new { d.IdItemInstalacion, d.IdUnidadInstalacion });
            entity.Ignore(e => e.ItemsUnidadesNavigation);
        });
        modelBuilder.Entity<InstanciaDb>(entity =>
        {
            entity.HasKey(e => e.InstanciaDb1);
            // The property InstanciaDb1 maps to the column InstanciaDB and is the key; LicenciasDb
            // links to it through its InstanciaDb column.
            entity.Property(e => e.InstanciaDb1).HasColumnName("InstanciaDB");
        });
        // A snapshot is keyed by Codigo. Its detail lines point back with Codigo and also carry
        // their own inventory link.
        modelBuilder.Entity<InstantaneasInventario>(entity =>
        {
            entity.HasKey(e => e.Codigo);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.InstantaneasInventario).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<InstantaneasInventarioDetalle>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.CodigoNavigation).WithMany(p => p.InstantaneasInventarioDetalle).HasForeignKey(d => d.Codigo);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.InstantaneasInventarioDetalle).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<Inventarios>(entity =>
        {
            entity.HasKey(e => e.IdInventario);
            // Creado is filled by getdate() when an inventory is inserted with the default value.
            entity.Property(e => e.Creado).HasDefaultValueSql("(getdate())");
        });
        // Each component line links two rows in two roles, IdItem and IdRenglon, with distinct
        // inverse collections, plus a currency for its unit price.
        modelBuilder.Entity<ItemCompuestoDetalle>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.IdRenglon });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemCompuestoDetalleIdItemNavigation).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdRenglonNavigation).WithMany(p => p.ItemCompuestoDetalleIdRenglonNavigation).HasForeignKey(d => d.IdRenglon);
            entity.HasOne(d => d.PrecioUnitarioMonedaNavigation).WithMany(p => p.ItemCompuestoDetalle).HasForeignKey(d => d.PrecioUnitarioMoneda);
        });
        modelBuilder.Entity<ItemCompuestoDetalleOpciones>(entity =>
        {
            entity.HasKey(e => new { e.IdOpcion, e.IdItem });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemCompuestoDetalleOpciones).HasForeignKey(d => d.IdItem);
        });
        modelBuilder.Entity<ItemContenidoAweb>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.Orden });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemContenidoAweb).HasForeignKey(d => d.IdItem);
        });
        // For raw materials, an item-unit pair (IdItem, IdUnidad) uses another pair (IdItemMp,
        // IdUnidadMp). Both links have the same key shape and separate inverse collections.
        modelBuilder.Entity<ItemMateriaPrima>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.IdUnidad, e.IdItemMp, e.IdUnidadMp });
            entity.HasOne(d => d.IdTipoMateriaPrimaNavigation).WithMany(p => p.ItemMateriaPrima).HasForeignKey(d => d.IdTipoMateriaPrima);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.ItemMateriaPrimaItemsUnidades).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
            entity.HasOne(d => d.ItemsUnidadesNavigation).WithMany(p => p.ItemMateriaPrimaItemsUnidadesNavigation).HasForeignKey(d => new { d.IdItemMp, d.IdUnidadMp });
        });
        modelBuilder.Entity<ItemModificadoDbexterna>(entity =>
        {
            entity.HasKey(e => new { e.IdDbexterna, e.IdItem });
            entity.HasOne(d => d.IdDbexternaNavigation).WithMany(p => p.ItemModificadoDbexterna).HasForeignKey(d => d.IdDbexterna);
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemModificadoDbexterna).HasForeignKey(d => d.IdItem);
        });
        modelBuilder.Entity<ItemModificadoPunto>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.IdPunto });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemModificadoPunto).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdPuntoNavigation).WithMany(p => p.ItemModificadoPunto).HasForeignKey(d => d.IdPunto);
        });
        // Keyed by IdLista alone, with no links.
        modelBuilder.Entity<ItemReferenciaFabricaDescuentoVolumen>(entity => entity.HasKey(e => e.IdLista));
        // No HasKey here, as with Clientes, so the key comes from the entity class or EF's
        // conventions.
        modelBuilder.Entity<Items>(entity =>
        {
            entity.HasOne(d => d.ColorNavigation).WithMany(p => p.Items).HasForeignKey(d => d.Color);
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.Items).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.IdMarcaNavigation).WithMany(p => p.Items).HasForeignKey(d => d.IdMarca);
            // Uses IdItem as the foreign key, with no inverse collection. The ItemServicios block
            // below configures the same navigation as one-to-one with ItemServicios as dependent,
            // so both declarations must stay consistent.
            entity.HasOne(d => d.ItemServicios).WithMany().HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.Items).HasForeignKey(d => d.MonedaExtranjera);
        });
        modelBuilder.Entity<ItemsBaremos>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.IdAseguradora, e.IdPlan, e.CodigoBaremo });
            entity.HasOne(d => d.AseguradorasBaremos).WithMany(p => p.ItemsBaremos).HasForeignKey(d => new { d.IdAseguradora, d.IdPlan, d.CodigoBaremo });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemsBaremos).HasForeignKey(d => d.IdItem);
        });
        // Two five-column links to stock, one for the packed item and one for its container,
        // neither with an inverse collection. Their columns follow the Cantidades key order (Inv,
        // IdDeposito, IdItem, IdUnidad, ItemCapaCodigo).
        modelBuilder.Entity<ItemsEnvasados>(entity =>
        {
            entity.HasKey(e => e.IdItemEnvasado);
            entity.HasOne(d => d.Cantidades).WithMany().HasForeignKey(d => new { d.Inv, d.IdDeposito, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
            entity.HasOne(d => d.CantidadesNavigation).WithMany().HasForeignKey(d => new { d.InvEnvase, d.IdDepositoEnvase, d.IdItemEnvase, d.IdUnidadEnvase, d.ItemCapaCodigoEnvase });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.ItemsEnvasados).HasForeignKey(d => d.IdMovimientoInventario);
            entity.HasOne(d => d.PrecioMonedaExtranjeraNavigation).WithMany(p => p.ItemsEnvasados).HasForeignKey(d => d.PrecioMonedaExtranjera);
        });
        // ItemServicios uses IdItem as both key and foreign key, so a service definition exists at
        // most once per item.
        modelBuilder.Entity<ItemServicios>(entity =>
        {
            entity.HasKey(e => e.IdItem);
            entity.HasOne(d => d.IdItemNavigation).WithOne(p => p.ItemServicios).HasForeignKey<ItemServicios>(d => d.IdItem);
            entity.HasOne(d => d.ServicioRolPredeterminadoNavigation).WithMany(p => p.ItemServicios).HasForeignKey(d => d.ServicioRolPredeterminado);
            entity.HasOne(d => d.ServicioServidorPredeterminadoNavigation).WithMany(p => p.ItemServicios).HasForeignKey(d => d.ServicioServidorPredeterminado);
        });
        modelBuilder.Entity<ItemServiciosRoles>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.IdRol });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemServiciosRoles).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdRolNavigation).WithMany(p => p.ItemServiciosRoles).HasForeignKey(d => d.IdRol);
        });
        // Keyed by IdGrupoCliente alone: one item row per client group.
        modelBuilder.Entity<ItemsGruposClientes>(entity =>
        {
            entity.HasKey(e => e.IdGrupoCliente);
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemsGruposClientes).HasForeignKey(d => d.IdItem);
        });
        modelBuilder.Entity<ItemsInstancias>(entity => entity.HasKey(e => e.Instancia));
        modelBuilder.Entity<ItemsTags>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.Tag });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemsTags).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.TagNavigation).WithMany(p => p.ItemsTags).HasForeignKey(d => d.Tag);
        });
        // Item-unit pairs are the target of many two-column links. The inventory and layer levels
        // below extend this key with Inv and ItemCapaCodigo.
        modelBuilder.Entity<ItemsUnidades>(entity =>
        {
            entity.HasKey(e => new { e.IdItem, e.IdUnidad });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.ItemsUnidades).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdUnidadNavigation).WithMany(p => p.ItemsUnidades).HasForeignKey(d => d.IdUnidad);
            // Counterpart of the Ignore in InstalacionDefinicionesDetalle; together they keep the
            // pair of properties unmapped.
            entity.Ignore(e => e.InstalacionDefinicionesDetalleNavigation);
        });
        // The item-unit-inventory level is keyed (Inv, IdItem, IdUnidad) and links to the pair by
        // its last two columns.
        modelBuilder.Entity<ItemsUnidadesInv>(entity =>
        {
            entity.HasKey(e => new { e.Inv, e.IdItem, e.IdUnidad });
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.ItemsUnidadesInv).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.ItemsUnidadesInv).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.ItemsUnidadesInv).HasForeignKey(d => d.MonedaTransaccion);
        });
        // Layers add ItemCapaCodigo. This four-column key is the one that stock, prices, movement
        // lines and checks point at.
        modelBuilder.Entity<ItemsUnidadesInvCapas>(entity =>
        {
            entity.HasKey(e => new { e.Inv, e.IdItem, e.IdUnidad, e.ItemCapaCodigo });
            entity.HasOne(d => d.ItemsUnidadesInv).WithMany(p => p.ItemsUnidadesInvCapas).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad });
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.ItemsUnidadesInvCapas).HasForeignKey(d => d.MonedaTransaccion);
        });
        // Keyed by IdItem alone while linked by four and by two columns: one token row per item.
        modelBuilder.Entity<ItemsUnidadesInvCapasTokens>(entity =>
        {
            entity.HasKey(e => e.IdItem);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.ItemsUnidadesInvCapasTokens).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
            entity.HasOne(d => d.Tokens).WithMany(p => p.ItemsUnidadesInvCapasTokens).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        modelBuilder.Entity<ItemsUnidadesInvCapasTokensDefinicionVariaciones>(entity =>
        {
            entity.HasKey(e => new { e.IdAplicacion, e.IdUsuario, e.CodigoVariacion });
            entity.HasOne(d => d.Tokens).WithMany(p => p.ItemsUnidadesInvCapasTokensDefinicionVariaciones).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        // Keyed by IdAplicacion alone: one variation row per application in this table.
        modelBuilder.Entity<ItemsUnidadesInvCapasTokensVariaciones>(entity =>
        {
            entity.HasKey(e => e.IdAplicacion);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.ItemsUnidadesInvCapasTokensVariaciones).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
            entity.HasOne(d => d.ItemsUnidadesInvCapasTokensDefinicionVariaciones).WithMany(p => p.ItemsUnidadesInvCapasTokensVariaciones).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario, d.CodigoVariacion });
        });
        modelBuilder.Entity<JornadaBancos>(entity =>
        {
            entity.HasKey(e => e.IdJornada);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.JornadaBancos).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<JornadaCaja>(entity =>
        {
            entity.HasKey(e => e.IdJornada);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.JornadaCaja).HasForeignKey(d => d.MonedaTransaccion);
        });
        // Balances per jornada, currency and payment form, each of them a link, so there is one
        // balance row per combination.
        modelBuilder.Entity<JornadaCajaSaldos>(entity =>
        {
            entity.HasKey(e => new { e.IdJornada, e.IdMoneda, e.IdFormaDePago });
            entity.HasOne(d => d.IdFormaDePagoNavigation).WithMany(p => p.JornadaCajaSaldos).HasForeignKey(d => d.IdFormaDePago);
            entity.HasOne(d => d.IdJornadaNavigation).WithMany(p => p.JornadaCajaSaldos).HasForeignKey(d => d.IdJornada);
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.JornadaCajaSaldos).HasForeignKey(d => d.IdMoneda);
        });
        // Keyed by IdModulo alone: one licence row per module, tied to a database instance.
        modelBuilder.Entity<LicenciasDb>(entity =>
        {
            entity.HasKey(e => e.IdModulo);
            entity.HasOne(d => d.InstanciaDbNavigation).WithMany(p => p.LicenciasDb).HasForeignKey(d => d.InstanciaDb);
        });
        modelBuilder.Entity<LineasPreactivas>(entity => entity.HasKey(e => e.IdLineaPreactiva));
        modelBuilder.Entity<ListaDePrecios>(entity =>
        {
            entity.HasKey(e => e.IdLista);
            // Price lists and points are many-to-many through ListaDePreciosPuntos (IdLista,
            // IdPunto).
            entity.HasMany(d => d.IdPunto).WithMany(p => p.IdLista).UsingEntity<Dictionary<string, object>>("ListaDePreciosPuntos", r => r.HasOne<Puntos>().WithMany().HasForeignKey("IdPunto"), l => l.HasOne<ListaDePrecios>().WithMany().HasForeignKey("IdLista"));
        });
        // A client's list per company, with the key (IdCliente, IdCompania, IdLista); each key
        // column is also a link.
        modelBuilder.Entity<ListaDePreciosClientes>(entity =>
        {
            entity.HasKey(e => new { e.IdCliente, e.IdCompania, e.IdLista });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.ListaDePreciosClientes).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.ListaDePreciosClientes).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.ListaDePreciosClientes).HasForeignKey(d => d.IdLista);
        });
        modelBuilder.Entity<ListaDePreciosDepartamentos>(entity =>
        {
            entity.HasKey(e => new { e.IdLista, e.IdDepartamento });
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.ListaDePreciosDepartamentos).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.ListaDePreciosDepartamentos).HasForeignKey(d => d.IdLista);
        });
        // Virtual-list entries are keyed per list, department and brand, each of them a link.
        modelBuilder.Entity<ListaDePreciosVirtualDepartamentosMarcas>(entity =>
        {
            entity.HasKey(e => new { e.IdLista, e.IdDepartamento, e.IdMarca });
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.ListaDePreciosVirtualDepartamentosMarcas).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.ListaDePreciosVirtualDepartamentosMarcas).HasForeignKey(d => d.IdLista);
            entity.HasOne(d => d.IdMarcaNavigation).WithMany(p => p.ListaDePreciosVirtualDepartamentosMarcas).HasForeignKey(d => d.IdMarca);
        });
        modelBuilder.Entity<Listados>(entity => entity.HasKey(e => e.IdListado));
        modelBuilder.Entity<ListadosDetalle>(entity =>
        {
            // Lines of a listado are keyed by their Texto, so each text appears once per listado,
            // and editing it changes the key.
            entity.HasKey(e => new { e.IdListado, e.Texto });
            entity.HasOne(d => d.IdListadoNavigation).WithMany(p => p.ListadosDetalle).HasForeignKey(d => d.IdListado);
        });
        modelBuilder.Entity<LoteTransporteSubida>(entity => entity.HasKey(e => e.IdLoteTransporte));
        modelBuilder.Entity<Marcas>(entity => entity.HasKey(e => e.IdMarca));
        modelBuilder.Entity<MascarasServicios>(entity => entity.HasKey(e => e.IdMascara));
        modelBuilder.Entity<MascarasServiciosCampos>(entity =>
        {
            entity.HasKey(e => new { e.IdMascara, e.IdCampo });
            entity.HasOne(d => d.IdMascaraNavigation).WithMany(p => p.MascarasServiciosCampos).HasForeignKey(d => d.IdMascara);
        });
        // Technical material is keyed per brand and department. Its files and items below are
        // keyed by IdMarca alone and link back with (IdMarca, IdDepartamento), so each brand has
        // one file row and one item row.
        modelBuilder.Entity<MaterialTecnico>(entity =>
        {
            entity.HasKey(e => new { e.IdMarca, e.IdDepartamento });
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.MaterialTecnico).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.IdMarcaNavigation).WithMany(p => p.MaterialTecnico).HasForeignKey(d => d.IdMarca);
        });
        modelBuilder.Entity<MaterialTecnicoArchivos>(entity =>
        {
            entity.HasKey(e => e.IdMarca);
            entity.HasOne(d => d.MaterialTecnico).WithMany(p => p.MaterialTecnicoArchivos).HasForeignKey(d => new { d.IdMarca, d.IdDepartamento });
        });
        modelBuilder.Entity<MaterialTecnicoItems>(entity =>
        {
            entity.HasKey(e => e.IdMarca);
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.MaterialTecnicoItems).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.MaterialTecnico).WithMany(p => p.MaterialTecnicoItems).HasForeignKey(d => new { d.IdMarca, d.IdDepartamento });
        });
        // An order row links to a client, a sale and, by four columns, one inventory layer.
        modelBuilder.Entity<Meliordenes>(entity =>
        {
            entity.HasKey(e => e.IdOrden);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.Meliordenes).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.Meliordenes).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.Meliordenes).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<Membresias>(entity => entity.HasKey(e => e.IdMembresia));
        // Tables are keyed within an ambiente. MesasBarcode is keyed by IdAmbiente alone, so there
        // is one barcode row per ambiente, and VentasMesa points at a table with (IdAmbiente,
        // IdMesa).
        modelBuilder.Entity<Mesas>(entity =>
        {
            entity.HasKey(e => new { e.IdAmbiente, e.IdMesa });
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.Mesas).HasForeignKey(d => d.IdAmbiente);
        });
        modelBuilder.Entity<MesasBarcode>(entity =>
        {
            entity.HasKey(e => e.IdAmbiente);
            entity.HasOne(d => d.Mesas).WithMany(p => p.MesasBarcode).HasForeignKey(d => new { d.IdAmbiente, d.IdMesa });
        });
        modelBuilder.Entity<MldatosEmpresa>(entity =>
        {
            entity.HasKey(e => new { e.IdAplicacion, e.IdUsuario, e.IdCompania });
            entity.HasOne(d => d.Tokens).WithMany(p => p.MldatosEmpresa).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        modelBuilder.Entity<MldatosEmpresaSedes>(entity =>
        {
            entity.HasKey(e => new { e.IdAplicacion, e.IdUsuario, e.IdCompania, e.IdSede });
            entity.HasOne(d => d.MldatosEmpresa).WithMany(p => p.MldatosEmpresaSedes).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario, d.IdCompania });
        });
        // All three references use the same two columns (IdAplicacion, IdUsuario), which are the
        // keys of MlmediosDePago, MlmediosEnvio and Tokens. One pair of values selects all three
        // principals at once, and setting any of the navigations writes the columns the other two
        // read.
        modelBuilder.Entity<MldatosOrdenComprador>(entity =>
        {
            entity.HasKey(e => e.IdOrden);
            entity.HasOne(d => d.MlmediosDePago).WithMany(p => p.MldatosOrdenComprador).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
            entity.HasOne(d => d.MlmediosEnvio).WithMany(p => p.MldatosOrdenComprador).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
            entity.HasOne(d => d.Tokens).WithMany(p => p.MldatosOrdenComprador).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        modelBuilder.Entity<MldatosOrdenCompradorConexiones>(entity =>
        {
            entity.HasKey(e => e.IdConexion);
            entity.HasOne(d => d.IdOrdenNavigation).WithMany(p => p.MldatosOrdenCompradorConexiones).HasForeignKey(d => d.IdOrden);
        });
        // Keyed by IdOrden, which is also the foreign key, so there is at most one documents row
        // per order.
        modelBuilder.Entity<MldatosOrdenCompradorDocumentos>(entity =>
        {
            entity.HasKey(e => e.IdOrden);
            entity.HasOne(d => d.IdOrdenNavigation).WithMany(p => p.MldatosOrdenCompradorDocumentos).HasForeignKey(d => d.IdOrden);
        });
        modelBuilder.Entity<MlmediosDePago>(entity => entity.HasKey(e => new { e.IdAplicacion, e.IdUsuario }));
        modelBuilder.Entity<MlmediosEnvio>(entity =>
        {
            entity.HasKey(e => new { e.IdAplicacion, e.IdUsuario });
            entity.HasOne(d => d.IdEmpresaNavigation).WithMany(p => p.MlmediosEnvio).HasForeignKey(d => d.IdEmpresa);
        });
        modelBuilder.Entity<MlplantillasMensajes>(entity =>
        {
            entity.HasKey(e => e.IdPlantilla);
            entity.HasOne(d => d.Tokens).WithMany(p => p.MlplantillasMensajes).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        modelBuilder.Entity<MlpreguntasKeyWords>(entity => entity.HasKey(e => e.IdKeyWord));
        modelBuilder.Entity<MlpreguntasKeyWordsRespuestas>(entity =>
        {
            entity.HasKey(e => new { e.IdKeyWord, e.IdPlantilla });
            entity.HasOne(d => d.IdKeyWordNavigation).WithMany(p => p.MlpreguntasKeyWordsRespuestas).HasForeignKey(d => d.IdKeyWord);
            entity.HasOne(d => d.IdPlantillaNavigation).WithMany(p => p.MlpreguntasKeyWordsRespuestas).HasForeignKey(d => d.IdPlantilla);
        });
        // Keyed by IdPlantilla alone; the company-site link uses four columns in the order of the
        // MldatosEmpresaSedes key.
        modelBuilder.Entity<Mlrespuestas>(entity =>
        {
            entity.HasKey(e => e.IdPlantilla);
            entity.HasOne(d => d.MldatosEmpresaSedes).WithMany(p => p.Mlrespuestas).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario, d.IdCompania, d.IdSede });
        });
        modelBuilder.Entity<Modulos>(entity => entity.HasKey(e => e.IdModulo));
        modelBuilder.Entity<ModulosAreasDeTrabajo>(entity =>
        {
            entity.HasKey(e => new { e.IdModulo, e.IdArea });
            entity.HasOne(d => d.IdModuloNavigation).WithMany(p => p.ModulosAreasDeTrabajo).HasForeignKey(d => d.IdModulo);
        });
        modelBuilder.Entity<Monedas>(entity =>
        {
            entity.HasKey(e => e.IdMoneda);
            // FactorConversionMercadoFecha gets getdate() from the database when an insert leaves
            // it at its default.
            entity.Property(e => e.FactorConversionMercadoFecha).HasDefaultValueSql("(getdate())");
        });
        // The key includes Monto, a decimal, so a denomination is identified by its amount.
        // ConvencionesSqlServer gives Monto the money type unless a column type is set elsewhere.
        modelBuilder.Entity<MonedasDenominaciones>(entity =>
        {
            entity.HasKey(e => new { e.IdMoneda, e.Monto });
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.MonedasDenominaciones).HasForeignKey(d => d.IdMoneda);
        });
        // Scales between two currencies, keyed by (IdMonedaOrigen, IdMonedaDestino); the two links
        // are kept apart by separate inverse collections.
        modelBuilder.Entity<MonedasEscalas>(entity =>
        {
            entity.HasKey(e => new { e.IdMonedaOrigen, e.IdMonedaDestino });
            entity.HasOne(d => d.IdMonedaDestinoNavigation).WithMany(p => p.MonedasEscalasIdMonedaDestinoNavigation).HasForeignKey(d => d.IdMonedaDestino);
            entity.HasOne(d => d.IdMonedaOrigenNavigation).WithMany(p => p.MonedasEscalasIdMonedaOrigenNavigation).HasForeignKey(d => d.IdMonedaOrigen);
        });
        modelBuilder.Entity<MonedasMercados>(entity => entity.HasKey(e => e.IdMercado));
        modelBuilder.Entity<MotivoCambioSerial>(entity => entity.HasKey(e => e.MotivoCambio));
        modelBuilder.Entity<MovimientoBancos>(entity =>
        {
            entity.HasKey(e => e.IdMovimiento);
            entity.HasOne(d => d.IdCbNavigation).WithMany(p => p.MovimientoBancos).HasForeignKey(d => d.IdCb);
            entity.HasOne(d => d.IdErogacionNavigation).WithMany(p => p.MovimientoBancos).HasForeignKey(d => d.IdErogacion);
            entity.HasOne(d => d.IdOperacionBancoNavigation).WithMany(p => p.MovimientoBancos).HasForeignKey(d => d.IdOperacionBanco);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoBancos).HasForeignKey(d => d.MonedaTransaccion);
        });
        // A cash movement has nine references, three of them currencies with separate inverse
        // collections, and a many-to-many set of virtual POS operations.
        modelBuilder.Entity<MovimientoCaja>(entity =>
        {
            entity.HasKey(e => e.IdMovimiento);
            entity.HasOne(d => d.IdCompraNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdCompra);
            entity.HasOne(d => d.IdCuentaNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdCuenta);
            entity.HasOne(d => d.IdEstadiaAbonoNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdEstadiaAbono);
            entity.HasOne(d => d.IdJornadaNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdJornada);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdMovimientoCuenta);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.MovimientoCaja).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.MovimientoCajaMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaExtranjeraTransaccionOrigenNavigation).WithMany(p => p.MovimientoCajaMonedaExtranjeraTransaccionOrigenNavigation).HasForeignKey(d => d.MonedaExtranjeraTransaccionOrigen);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoCajaMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
            // The join MovimientoCajaPosVirtualOperaciones has the columns IdMovimientoCaja and
            // IdPosVirtualOperacion; MovimientoCaja.IdPosVirtualOperacion is the collection.
            entity.HasMany(d => d.IdPosVirtualOperacion).WithMany(p => p.IdMovimientoCaja).UsingEntity<Dictionary<string, object>>("MovimientoCajaPosVirtualOperaciones", r => r.HasOne<PosVirtualOperaciones>().WithMany().HasForeignKey("IdPosVirtualOperacion"), l => l.HasOne<MovimientoCaja>().WithMany().HasForeignKey("IdMovimientoCaja"));
        });
        // The complement has the same currency links as MovimientoCaja, but no relationship to
        // MovimientoCaja is configured here.
        modelBuilder.Entity<MovimientoCajaComplemento>(entity =>
        {
            entity.HasKey(e => e.IdMovimiento);
            entity.HasOne(d => d.IdEstadiaAbonoNavigation).WithMany(p => p.MovimientoCajaComplemento).HasForeignKey(d => d.IdEstadiaAbono);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.MovimientoCajaComplementoMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaExtranjeraTransaccionOrigenNavigation).WithMany(p => p.MovimientoCajaComplementoMonedaExtranjeraTransaccionOrigenNavigation).HasForeignKey(d => d.MonedaExtranjeraTransaccionOrigen);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoCajaComplementoMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
        });
        // Account movements have two document links, Doc1 and Doc2, with separate inverse
        // collections. The payroll link has three columns (IdCompania, IdDefinicionNomina,
        // IdPersonal), in the order of the NbeNominasPersonal key.
        modelBuilder.Entity<MovimientoCuenta>(entity =>
        {
            entity.HasKey(e => e.IdMovimientoCuenta);
            entity.HasOne(d => d.Doc1Navigation).WithMany(p => p.MovimientoCuentaDoc1Navigation).HasForeignKey(d => d.Doc1);
            entity.HasOne(d => d.Doc2Navigation).WithMany(p => p.MovimientoCuentaDoc2Navigation).HasForeignKey(d => d.Doc2);
            entity.HasOne(d => d.IdCompraNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.IdCompra);
            entity.HasOne(d => d.IdCuentaNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.IdCuenta);
            entity.HasOne(d => d.IdEstadiaNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.IdEstadia);
            entity.HasOne(d => d.IdOrdenServicioNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.IdOrdenServicio);
            entity.HasOne(d => d.IdPagoComisionNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.IdPagoComision);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.MonedaTasaDeCambioMercadoNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.MonedaTasaDeCambioMercado);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.NbeNominasPersonal).WithMany(p => p.MovimientoCuenta).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal });
        });
        modelBuilder.Entity<MovimientoCuentaImpuestos>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoCuenta, e.IdImpuesto });
            entity.HasOne(d => d.IdImpuestoNavigation).WithMany(p => p.MovimientoCuentaImpuestos).HasForeignKey(d => d.IdImpuesto);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.MovimientoCuentaImpuestos).HasForeignKey(d => d.IdMovimientoCuenta);
        });
        // Movement lines have sixteen links. Inv is used alone and as the first column of the
        // layer link, and (IdEstadia, IdNoche, IdInmueble, IdLocal) ties a line to a stay night.
        modelBuilder.Entity<MovimientoInventarioA>(entity =>
        {
            entity.HasKey(e => e.IdMovimientoInventario);
            entity.HasOne(d => d.CategoriaRenglonNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.CategoriaRenglon);
            entity.HasOne(d => d.ExtMonedaCostoNavigation).WithMany(p => p.MovimientoInventarioAExtMonedaCostoNavigation).HasForeignKey(d => d.ExtMonedaCosto);
            entity.HasOne(d => d.GaaEstadiasNoches).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => new { d.IdEstadia, d.IdNoche, d.IdInmueble, d.IdLocal });
            entity.HasOne(d => d.IdAjusteNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.IdAjuste);
            entity.HasOne(d => d.IdChequeoNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.IdChequeo);
            entity.HasOne(d => d.IdEgresoNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.IdEgreso);
            entity.HasOne(d => d.IdIngresoNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.IdIngreso);
            entity.HasOne(d => d.IdTrasladoNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.IdTraslado);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.InfoPresentacionUnidadNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.InfoPresentacionUnidad);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.MovimientoInventarioAMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.MotivoAjusteNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.MotivoAjuste);
            // The kardex link uses (IdMovimientoInventario, IdCliente, IdProveedor), the kardex
            // key, with no inverse collection. The kardex block below declares the same navigation
            // as one-to-one on IdMovimientoInventario alone, so the two declarations must stay
            // consistent.
            entity.HasOne(d => d.MovimientoInventarioAKardeX).WithMany().HasForeignKey(d => new { d.IdMovimientoInventario, d.IdCliente, d.IdProveedor });
            entity.HasOne(d => d.VendedorNavigation).WithMany(p => p.MovimientoInventarioA).HasForeignKey(d => d.Vendedor);
        });
        modelBuilder.Entity<MovimientoInventarioAComanderasDestino>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.IdAreaComanda });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioAComanderasDestino).HasForeignKey(d => d.IdMovimientoInventario);
        });
        // A kardex row is keyed by line, client and supplier. InstantaneaDetalleBase links it to a
        // snapshot line, and TipoMovimiento to its movement type.
        modelBuilder.Entity<MovimientoInventarioAKardeX>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.IdCliente, e.IdProveedor });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.MovimientoInventarioAKardeX).HasForeignKey(d => d.IdCliente);
            // The one-to-one on IdMovimientoInventario alone, with the kardex row as dependent.
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithOne(p => p.MovimientoInventarioAKardeX).HasForeignKey<MovimientoInventarioAKardeX>(d => d.IdMovimientoInventario);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.MovimientoInventarioAKardeX).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.InstantaneaDetalleBaseNavigation).WithMany(p => p.MovimientoInventarioAKardeX).HasForeignKey(d => d.InstantaneaDetalleBase);
            entity.HasOne(d => d.TipoMovimientoNavigation).WithMany(p => p.MovimientoInventarioAKardeX).HasForeignKey(d => d.TipoMovimiento);
        });
        // Keyed by IdMovimientoInventario alone: one server row per movement line, with a staff
        // member and a role.
        modelBuilder.Entity<MovimientoInventarioAServidores>(entity =>
        {
            entity.HasKey(e => e.IdMovimientoInventario);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.MovimientoInventarioAServidores).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdRolNavigation).WithMany(p => p.MovimientoInventarioAServidores).HasForeignKey(d => d.IdRol);
        });
        // Variants are numbered per line by Orden.
        modelBuilder.Entity<MovimientoInventarioAVariantes>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.Orden });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioAVariantes).HasForeignKey(d => d.IdMovimientoInventario);
        });
        modelBuilder.Entity<MovimientoInventarioCompuestoDetalleA>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioCompuestoDetalleA).HasForeignKey(d => d.IdMovimientoInventario);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.MovimientoInventarioCompuestoDetalleA).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        // One tax row per line and tax.
        modelBuilder.Entity<MovimientoInventarioImpuestosA>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.IdImpuesto });
            entity.HasOne(d => d.IdImpuestoNavigation).WithMany(p => p.MovimientoInventarioImpuestosA).HasForeignKey(d => d.IdImpuesto);
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioImpuestosA).HasForeignKey(d => d.IdMovimientoInventario);
        });
        // Keyed by line and IdPatron. Only the link to the line is configured, none to
        // CantidadesPatrones.
        modelBuilder.Entity<MovimientoInventarioPatronesA>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.IdPatron });
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany(p => p.MovimientoInventarioPatronesA).HasForeignKey(d => d.IdMovimientoInventario);
        });
        // All four links use WithMany() without an argument, so none of the principals has a
        // collection of these serials.
        modelBuilder.Entity<MovimientoInventarioSerialesA>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoInventario, e.Serial });
            entity.HasOne(d => d.IdCicloNavigation).WithMany().HasForeignKey(d => d.IdCiclo);
            entity.HasOne(d => d.IdItemCompuestoNavigation).WithMany().HasForeignKey(d => d.IdItemCompuesto);
            entity.HasOne(d => d.IdMovimientoInventarioNavigation).WithMany().HasForeignKey(d => d.IdMovimientoInventario);
            entity.HasOne(d => d.InvNavigation).WithMany().HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<MovimientosCuentaRetenciones>(entity =>
        {
            entity.HasKey(e => new { e.IdMovimientoCuenta, e.IdPagoRetencion });
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.MovimientosCuentaRetenciones).HasForeignKey(d => d.IdMovimientoCuenta);
            entity.HasOne(d => d.IdPagoRetencionNavigation).WithMany(p => p.MovimientosCuentaRetenciones).HasForeignKey(d => d.IdPagoRetencion);
        });
        // Keyed by Cedula and Dealer together, with no links.
        modelBuilder.Entity<MpClavesOvaa>(entity => entity.HasKey(e => new { e.Cedula, e.Dealer }));
        modelBuilder.Entity<MpDestinoActivacion>(entity => entity.HasKey(e => e.IdDestinoActivacion));
        modelBuilder.Entity<MpTipoActivacion>(entity =>
        {
            entity.HasKey(e => e.IdTipoActivacion);
            entity.HasOne(d => d.FacturableCodigoItemNavigation).WithMany(p => p.MpTipoActivacion).HasForeignKey(d => d.FacturableCodigoItem);
        });
        modelBuilder.Entity<MpTrazaOvam>(entity => entity.HasKey(e => e.IdTraza));
        // Keyed by IdCompania alone while linked to a site by two columns.
        modelBuilder.Entity<Mxpac>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.Mxpac).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        // Both links start with (IdCompania, IdDefinicionNomina), so the permission and the
        // employee contract must belong to the same payroll definition.
        modelBuilder.Entity<NbeAusenciasSolicitadas>(entity =>
        {
            entity.HasKey(e => e.IdAusenciaSolicitada);
            entity.HasOne(d => d.NbeDefinicionesNominaPermisos).WithMany(p => p.NbeAusenciasSolicitadas).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPais, d.IdContrato, d.IdPermiso });
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeAusenciasSolicitadas).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
        });
        modelBuilder.Entity<NbeContratosNomina>(entity => entity.HasKey(e => new { e.IdPais, e.IdContrato }));
        modelBuilder.Entity<NbeContratosNominaConceptos>(entity =>
        {
            entity.HasKey(e => new { e.IdPais, e.IdContrato, e.IdConcepto });
            entity.HasOne(d => d.NbeContratosNomina).WithMany(p => p.NbeContratosNominaConceptos).HasForeignKey(d => new { d.IdPais, d.IdContrato });
        });
        modelBuilder.Entity<NbeContratosNominaInstituciones>(entity => entity.HasKey(e => new { e.IdPais, e.IdContrato, e.IdInstitucion }));
        modelBuilder.Entity<NbeContratosNominaPermisos>(entity =>
        {
            entity.HasKey(e => new { e.IdPais, e.IdContrato, e.IdPermiso });
            entity.HasOne(d => d.NbeContratosNomina).WithMany(p => p.NbeContratosNominaPermisos).HasForeignKey(d => new { d.IdPais, d.IdContrato });
        });
        // Payroll definitions are keyed per company. Most Nbe tables below extend this key and
        // share its two columns in their links.
        modelBuilder.Entity<NbeDefinicionesNomina>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.NbeDefinicionesNomina).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.NbeContratosNomina).WithMany(p => p.NbeDefinicionesNomina).HasForeignKey(d => new { d.IdPais, d.IdContrato });
        });
        modelBuilder.Entity<NbeDefinicionesNominaCargos>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdCargo });
            entity.HasOne(d => d.NbeDefinicionesNomina).WithMany(p => p.NbeDefinicionesNominaCargos).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        modelBuilder.Entity<NbeDefinicionesNominaCargosSueldo>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeDefinicionesNominaCargos).WithMany(p => p.NbeDefinicionesNominaCargosSueldo).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdCargo });
        });
        modelBuilder.Entity<NbeDefinicionesNominaConceptos>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdPais, e.IdContrato, e.IdConcepto });
            entity.HasOne(d => d.NbeContratosNominaConceptos).WithMany(p => p.NbeDefinicionesNominaConceptos).HasForeignKey(d => new { d.IdPais, d.IdContrato, d.IdConcepto });
            entity.HasOne(d => d.NbeDefinicionesNomina).WithMany(p => p.NbeDefinicionesNominaConceptos).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        modelBuilder.Entity<NbeDefinicionesNominaInstituciones>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdPais, e.IdContrato });
            entity.HasOne(d => d.NbeContratosNominaInstituciones).WithMany(p => p.NbeDefinicionesNominaInstituciones).HasForeignKey(d => new { d.IdPais, d.IdContrato, d.IdInstitucion });
            entity.HasOne(d => d.NbeDefinicionesNomina).WithMany(p => p.NbeDefinicionesNominaInstituciones).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        modelBuilder.Entity<NbeDefinicionesNominaPermisos>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdPais, e.IdContrato, e.IdPermiso });
            entity.HasOne(d => d.NbeContratosNominaPermisos).WithMany(p => p.NbeDefinicionesNominaPermisos).HasForeignKey(d => new { d.IdPais, d.IdContrato, d.IdPermiso });
            entity.HasOne(d => d.NbeDefinicionesNomina).WithMany(p => p.NbeDefinicionesNominaPermisos).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        // An employee's payroll row links to the definition, the cargo and the turno, all starting
        // with (IdCompania, IdDefinicionNomina). The shared columns force the cargo and turno to
        // belong to the same definition.
        modelBuilder.Entity<NbeDefinicionesNominaPersonal>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdPersonal, e.IdContratacion });
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.NbeDefinicionesNominaPersonal).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.NbeDefinicionesNomina).WithMany(p => p.NbeDefinicionesNominaPersonal).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
            entity.HasOne(d => d.NbeDefinicionesNominaCargos).WithMany(p => p.NbeDefinicionesNominaPersonal).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdCargo });
            entity.HasOne(d => d.NbeDefinicionesNominaTurnos).WithMany(p => p.NbeDefinicionesNominaPersonal).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdTurno });
        });
        modelBuilder.Entity<NbeDefinicionesNominaPersonalConceptosPersonalizados>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdPersonal, e.IdConcepto, e.IdContratacion });
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeDefinicionesNominaPersonalConceptosPersonalizados).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
        });
        // Like several Nbe child tables here, this one is keyed by IdCompania alone while linked
        // by five columns, which allows only one row per company.
        modelBuilder.Entity<NbeDefinicionesNominaPersonalConceptosPersonalizadosValores>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeDefinicionesNominaPersonalConceptosPersonalizados).WithMany(p => p.NbeDefinicionesNominaPersonalConceptosPersonalizadosValores).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdConcepto, d.IdContratacion });
        });
        modelBuilder.Entity<NbeDefinicionesNominaPersonalDiasDescansoSemanalAnno>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeDefinicionesNominaPersonalDiasDescansoSemanalAnno).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
        });
        modelBuilder.Entity<NbeDefinicionesNominaPersonalHorarios>(entity => entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdPersonal, e.IdHorario, e.IdContratacion }));
        modelBuilder.Entity<NbeDefinicionesNominaPersonalHorariosSemanaAnno>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeDefinicionesNominaPersonalHorariosSemanaAnno).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
            entity.HasOne(d => d.NbeDefinicionesNominaPersonalHorarios).WithMany(p => p.NbeDefinicionesNominaPersonalHorariosSemanaAnno).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdHorario, d.IdContratacion });
        });
        modelBuilder.Entity<NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdPersonal, e.IdServicioPagoNomina, e.IdContratacion });
            entity.HasOne(d => d.IdServicioPagoNominaNavigation).WithMany(p => p.NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores).HasForeignKey(d => d.IdServicioPagoNomina);
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
        });
        modelBuilder.Entity<NbeDefinicionesNominaTurnos>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdTurno });
            entity.HasOne(d => d.NbeDefinicionesNomina).WithMany(p => p.NbeDefinicionesNominaTurnos).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        modelBuilder.Entity<NbeDefinicionesNominaTurnosDiasDescansoSemanalAnno>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeDefinicionesNominaTurnos).WithMany(p => p.NbeDefinicionesNominaTurnosDiasDescansoSemanalAnno).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdTurno });
        });
        modelBuilder.Entity<NbeDefinicionesNominaTurnosHorarios>(entity => entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdTurno, e.IdHorario }));
        modelBuilder.Entity<NbeDefinicionesNominaTurnosHorariosSemanaAnno>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeDefinicionesNominaTurnos).WithMany(p => p.NbeDefinicionesNominaTurnosHorariosSemanaAnno).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdTurno });
            entity.HasOne(d => d.NbeDefinicionesNominaTurnosHorarios).WithMany(p => p.NbeDefinicionesNominaTurnosHorariosSemanaAnno).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdTurno, d.IdHorario });
        });
        modelBuilder.Entity<NbeDispositivosReloj>(entity => entity.HasKey(e => e.Id));
        // Holidays are keyed by day, month and year.
        modelBuilder.Entity<NbeFeriados>(entity => entity.HasKey(e => new { e.Dia, e.Mes, e.Anno }));
        modelBuilder.Entity<NbeFeriadosTrabajados>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeFeriadosTrabajados).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
        });
        modelBuilder.Entity<NbeHorariosTurnos>(entity =>
        {
            entity.HasKey(e => new { e.IdTurno, e.CodigoHorario });
            entity.HasOne(d => d.IdTurnoNavigation).WithMany(p => p.NbeHorariosTurnos).HasForeignKey(d => d.IdTurno);
        });
        modelBuilder.Entity<NbeHorariosTurnosDiasDescansoSemanalAnno>(entity =>
        {
            entity.HasKey(e => e.IdTurno);
            entity.HasOne(d => d.NbeHorariosTurnos).WithMany(p => p.NbeHorariosTurnosDiasDescansoSemanalAnno).HasForeignKey(d => new { d.IdTurno, d.CodigoHorario });
        });
        // One jornada per date and employee.
        modelBuilder.Entity<NbeJornadas>(entity =>
        {
            entity.HasKey(e => new { e.Fecha, e.IdPersonal });
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.NbeJornadas).HasForeignKey(d => d.IdPersonal);
        });
        modelBuilder.Entity<NbeLecturasDispositivosReloj>(entity =>
        {
            entity.HasKey(e => e.IdLectura);
            // Fecha gets getdate() from the database when a reading is inserted with its default
            // value.
            entity.Property(e => e.Fecha).HasDefaultValueSql("(getdate())");
        });
        modelBuilder.Entity<NbeLecturasDispositivosRelojDetalle>(entity =>
        {
            entity.HasKey(e => e.IdDetalle);
            // The table name differs from the one EF would derive, so it is set explicitly.
            entity.ToTable("nbeLecturasDispositivosReloj_Detalle");
            entity.HasOne(d => d.IdLecturaNavigation).WithMany(p => p.NbeLecturasDispositivosRelojDetalle).HasForeignKey(d => d.IdLectura);
        });
        modelBuilder.Entity<NbeMotivosRegistroManual>(entity => entity.HasKey(e => e.Motivo));
        modelBuilder.Entity<NbeNominas>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina });
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.NbeNominas).HasForeignKey(d => d.IdMoneda);
            entity.HasOne(d => d.NbeDefinicionesNomina).WithMany(p => p.NbeNominas).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        modelBuilder.Entity<NbeNominasFeriados>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeNominas).WithMany(p => p.NbeNominasFeriados).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        // The key equals the emitter link (IdServicioPagoNomina, IdOrigen), so there is at most
        // one payment row per emitter.
        modelBuilder.Entity<NbeNominasPagosElectronicos>(entity =>
        {
            entity.HasKey(e => new { e.IdServicioPagoNomina, e.IdOrigen });
            entity.HasOne(d => d.NbeServiciosPagoNominaEmisores).WithMany(p => p.NbeNominasPagosElectronicos).HasForeignKey(d => new { d.IdServicioPagoNomina, d.IdOrigen });
        });
        // Keyed by IdServicioPagoNomina alone while linked by five columns and by two.
        modelBuilder.Entity<NbeNominasPagosElectronicosDetalle>(entity =>
        {
            entity.HasKey(e => e.IdServicioPagoNomina);
            entity.HasOne(d => d.NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores).WithMany(p => p.NbeNominasPagosElectronicosDetalle).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdServicioPagoNomina, d.IdContratacion });
            entity.HasOne(d => d.NbeNominasPagosElectronicos).WithMany(p => p.NbeNominasPagosElectronicosDetalle).HasForeignKey(d => new { d.IdServicioPagoNomina, d.IdOrigen });
        });
        // Keyed by three columns but linked to the employee definition by four, including
        // IdContratacion, which is not part of the key.
        modelBuilder.Entity<NbeNominasPersonal>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdDefinicionNomina, e.IdPersonal });
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeNominasPersonal).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
            entity.HasOne(d => d.NbeNominas).WithMany(p => p.NbeNominasPersonal).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        modelBuilder.Entity<NbeNominasPersonalCompras>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.IdCompraNavigation).WithMany(p => p.NbeNominasPersonalCompras).HasForeignKey(d => d.IdCompra);
            entity.HasOne(d => d.NbeNominasPersonal).WithMany(p => p.NbeNominasPersonalCompras).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal });
        });
        modelBuilder.Entity<NbeNominasPersonalConceptosPersonalizadosValores>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.NbeNominasPersonal).WithMany(p => p.NbeNominasPersonalConceptosPersonalizadosValores).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal });
        });
        // Keyed by IdCompania alone. The concept link (five columns) and the institution link
        // (four) share the prefix (IdCompania, IdDefinicionNomina, IdPais, IdContrato).
        modelBuilder.Entity<NbeNominasPersonalDetalle>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.CodigoUnidadNavigation).WithMany(p => p.NbeNominasPersonalDetalle).HasForeignKey(d => d.CodigoUnidad);
            entity.HasOne(d => d.NbeDefinicionesNominaConceptos).WithMany(p => p.NbeNominasPersonalDetalle).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPais, d.IdContrato, d.IdConcepto });
            entity.HasOne(d => d.NbeDefinicionesNominaInstituciones).WithMany(p => p.NbeNominasPersonalDetalle).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPais, d.IdContrato });
            entity.HasOne(d => d.NbeNominasPersonal).WithMany(p => p.NbeNominasPersonalDetalle).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal });
        });
        modelBuilder.Entity<NbeNominasPersonalJornadas>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.CodigoAusenciaNavigation).WithMany(p => p.NbeNominasPersonalJornadas).HasForeignKey(d => d.CodigoAusencia);
            entity.HasOne(d => d.CodigoVacacionNavigation).WithMany(p => p.NbeNominasPersonalJornadas).HasForeignKey(d => d.CodigoVacacion);
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeNominasPersonalJornadas).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
            entity.HasOne(d => d.NbeNominas).WithMany(p => p.NbeNominasPersonalJornadas).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina });
        });
        modelBuilder.Entity<NbeNominaUnidades>(entity => entity.HasKey(e => e.IdUnidad));
        modelBuilder.Entity<NbeServiciosPagoNomina>(entity => entity.HasKey(e => e.IdServicioPagoNomina));
        modelBuilder.Entity<NbeServiciosPagoNominaEmisores>(entity =>
        {
            entity.HasKey(e => new { e.IdServicioPagoNomina, e.IdOrigen });
            entity.HasOne(d => d.IdServicioPagoNominaNavigation).WithMany(p => p.NbeServiciosPagoNominaEmisores).HasForeignKey(d => d.IdServicioPagoNomina);
        });
        modelBuilder.Entity<NbeTurnos>(entity => entity.HasKey(e => e.IdTurno));
        modelBuilder.Entity<NbeTurnosPersonal>(entity =>
        {
            entity.HasKey(e => new { e.IdPersonal, e.IdTurno });
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.NbeTurnosPersonal).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdTurnoNavigation).WithMany(p => p.NbeTurnosPersonal).HasForeignKey(d => d.IdTurno);
        });
        modelBuilder.Entity<NbeVacaciones>(entity =>
        {
            entity.HasKey(e => e.IdVacacion);
            entity.HasOne(d => d.NbeDefinicionesNominaPersonal).WithMany(p => p.NbeVacaciones).HasForeignKey(d => new { d.IdCompania, d.IdDefinicionNomina, d.IdPersonal, d.IdContratacion });
        });
        modelBuilder.Entity<OperacionBancos>(entity => entity.HasKey(e => e.IdOperacionBanco));
        modelBuilder.Entity<OperacionCaja>(entity => entity.HasKey(e => e.IdOperacionCaja));
        // CobradorPagador and IdPersonal are two references with separate inverse collections; the
        // site link uses (IdCompania, IdSedeCompania).
        modelBuilder.Entity<OrdenDePago>(entity =>
        {
            entity.HasKey(e => e.IdOrdenDePago);
            entity.HasOne(d => d.CobradorPagadorNavigation).WithMany(p => p.OrdenDePagoCobradorPagadorNavigation).HasForeignKey(d => d.CobradorPagador);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.OrdenDePago).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.OrdenDePago).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdOrdenDePagoConceptoNavigation).WithMany(p => p.OrdenDePago).HasForeignKey(d => d.IdOrdenDePagoConcepto);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.OrdenDePagoIdPersonalNavigation).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.OrdenDePago).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.PlantillaDocumentoNavigation).WithMany(p => p.OrdenDePago).HasForeignKey(d => d.PlantillaDocumento);
        });
        // The form-field link uses (IdPlantillaDocumentosForm, IdCampo). IdPlantillaDocumentosForm
        // is also part of the key, so each form appears once per payment order.
        modelBuilder.Entity<OrdenDePagoCamposDocumentos>(entity =>
        {
            entity.HasKey(e => new { e.IdOrdenDePago, e.IdPlantillaDocumentosForm });
            entity.HasOne(d => d.IdBancoNavigation).WithMany(p => p.OrdenDePagoCamposDocumentos).HasForeignKey(d => d.IdBanco);
            entity.HasOne(d => d.IdOrdenDePagoNavigation).WithMany(p => p.OrdenDePagoCamposDocumentos).HasForeignKey(d => d.IdOrdenDePago);
            entity.HasOne(d => d.PlantillasDocumentosFormCampos).WithMany(p => p.OrdenDePagoCamposDocumentos).HasForeignKey(d => new { d.IdPlantillaDocumentosForm, d.IdCampo });
        });
        modelBuilder.Entity<OrdenDePagoConcepto>(entity => entity.HasKey(e => e.IdOrdenDePagoConcepto));
        modelBuilder.Entity<OrdenServicios>(entity =>
        {
            entity.HasKey(e => e.IdOrden);
            entity.HasOne(d => d.CambioidEntradaNavigation).WithMany(p => p.OrdenServicios).HasForeignKey(d => d.CambioidEntrada);
            entity.HasOne(d => d.CambioidSalidaNavigation).WithMany(p => p.OrdenServicios).HasForeignKey(d => d.CambioidSalida);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.OrdenServicios).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            // HasPrincipalKey makes Historia point at CodigoHistoria on the principal instead of
            // its primary key. EF treats CodigoHistoria as an alternate key, so it must be unique
            // and non-null there.
            entity.HasOne(d => d.HistoriaNavigation).WithMany(p => p.OrdenServicios).HasPrincipalKey(p => p.CodigoHistoria).HasForeignKey(d => d.Historia);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.OrdenServicios).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.OrdenServicios).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.OrdenServicios).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.OrdenServiciosMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.OrdenServiciosMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.ServicioAbiertoEstadoActualNavigation).WithMany(p => p.OrdenServicios).HasForeignKey(d => d.ServicioAbiertoEstadoActual);
        });
        modelBuilder.Entity<OrdenServiciosDetalle>(entity =>
        {
            entity.HasKey(e => e.IdOrdenServicioDetalle);
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.OrdenServiciosDetalle).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.OrdenServiciosDetalle).HasForeignKey(d => d.IdLista);
            entity.HasOne(d => d.IdOrdenNavigation).WithMany(p => p.OrdenServiciosDetalle).HasForeignKey(d => d.IdOrden);
            entity.HasOne(d => d.IdPresupuestoNavigation).WithMany(p => p.OrdenServiciosDetalle).HasForeignKey(d => d.IdPresupuesto);
        });
        modelBuilder.Entity<OrdenServiciosDetalleAnotaciones>(entity =>
        {
            entity.HasKey(e => e.IdAnotacion);
            entity.HasOne(d => d.IdOrdenServicioDetalleNavigation).WithMany(p => p.OrdenServiciosDetalleAnotaciones).HasForeignKey(d => d.IdOrdenServicioDetalle);
        });
        modelBuilder.Entity<OrdenServiciosDetalleCuotas>(entity =>
        {
            // The key property is OrdenServiciosDetalleCuotas1.
            entity.HasKey(e => e.OrdenServiciosDetalleCuotas1);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.OrdenServiciosDetalleCuotas).HasForeignKey(d => d.IdMovimientoCuenta);
            entity.HasOne(d => d.IdOrdenServicioDetalleNavigation).WithMany(p => p.OrdenServiciosDetalleCuotas).HasForeignKey(d => d.IdOrdenServicioDetalle);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.OrdenServiciosDetalleCuotas).HasForeignKey(d => d.IdVenta);
            // Paired with the Ignore in the OrdenServiciosDetallePersonal block: neither
            // navigation between the two entities is mapped, loaded or saved.
            entity.Ignore(e => e.OrdenServiciosDetallePersonal);
        });
        modelBuilder.Entity<OrdenServiciosDetalleInstalaciones>(entity =>
        {
            entity.HasKey(e => e.IdOrdenServicioDetalleInstalacion);
            entity.HasOne(d => d.IdOrdenServicioDetalleNavigation).WithMany(p => p.OrdenServiciosDetalleInstalaciones).HasForeignKey(d => d.IdOrdenServicioDetalle);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.OrdenServiciosDetalleInstalaciones).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        modelBuilder.Entity<OrdenServiciosDetalleInsumos>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdCompraLaboratorioNavigation).WithMany(p => p.OrdenServiciosDetalleInsumos).HasForeignKey(d => d.IdCompraLaboratorio);
            entity.HasOne(d => d.IdOrdenServicioDetalleNavigation).WithMany(p => p.OrdenServiciosDetalleInsumos).HasForeignKey(d => d.IdOrdenServicioDetalle);
            entity.HasOne(d => d.IdPagoInsumoNavigation).WithMany(p => p.OrdenServiciosDetalleInsumos).HasForeignKey(d => d.IdPagoInsumo);
            entity.HasOne(d => d.IdSalidaNavigation).WithMany(p => p.OrdenServiciosDetalleInsumos).HasForeignKey(d => d.IdSalida);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.OrdenServiciosDetalleInsumos).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        modelBuilder.Entity<OrdenServiciosDetallePersonal>(entity =>
        {
            // Keyed by IdOrdenServicioDetalle: at most one staff row per service detail line.
            entity.HasKey(e => e.IdOrdenServicioDetalle);
            entity.HasOne(d => d.IdPagoComisionNavigation).WithMany(p => p.OrdenServiciosDetallePersonal).HasForeignKey(d => d.IdPagoComision);
            // The counterpart of the Ignore in the cuotas block above.
            entity.Ignore(e => e.OrdenServiciosDetalleCuotas);
        });
        modelBuilder.Entity<OrdenServiciosEventos>(entity =>
        {
            entity.HasKey(e => e.IdOrdenServiciosEventos);
            entity.HasOne(d => d.IdOrdenNavigation).WithMany(p => p.OrdenServiciosEventos).HasForeignKey(d => d.IdOrden);
        });
        modelBuilder.Entity<OrdenServiciosPresupuesto>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.OrdenServiciosPresupuesto).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.OrdenServiciosPresupuesto).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.OrdenServiciosPresupuesto).HasForeignKey(d => d.IdItem);
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.OrdenServiciosPresupuesto).HasForeignKey(d => d.IdMoneda);
        });
        modelBuilder.Entity<OrdenServiciosStatus>(entity => entity.HasKey(e => e.IdEstado));
        modelBuilder.Entity<OrdenServiciosStatusHistorial>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdEstadoNavigation).WithMany(p => p.OrdenServiciosStatusHistorial).HasForeignKey(d => d.IdEstado);
            entity.HasOne(d => d.IdOrdenNavigation).WithMany(p => p.OrdenServiciosStatusHistorial).HasForeignKey(d => d.IdOrden);
        });
        modelBuilder.Entity<OrigenImagenes>(entity => entity.HasKey(e => e.IdOrigen));
        modelBuilder.Entity<OrigenMovimientoCuenta>(entity => entity.HasKey(e => e.IdOrigenMovimientoCuenta));
        modelBuilder.Entity<PagoInsumosServicios>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.PagoInsumosServicios).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.PagoInsumosServicios).HasForeignKey(d => d.IdProveedor);
        });
        modelBuilder.Entity<PagosComisiones>(entity =>
        {
            entity.HasKey(e => e.IdPagoComision);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.PagosComisiones).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.PagosComisiones).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.PagosComisionesMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.PagosComisionesMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<PagosCuenta>(entity =>
        {
            entity.HasKey(e => e.IdPagoCuenta);
            entity.HasOne(d => d.IdClienteNavigation).WithMany(p => p.PagosCuenta).HasForeignKey(d => d.IdCliente);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.PagosCuenta).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.PagosCuenta).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<PagosCuentaDetalle>(entity =>
        {
            entity.HasKey(e => e.IdPagosCuentaDetalle);
            entity.HasOne(d => d.IdConceptoRetencionIsrlNavigation).WithMany(p => p.PagosCuentaDetalle).HasForeignKey(d => d.IdConceptoRetencionIsrl);
            entity.HasOne(d => d.IdMovimientoCuentaNavigation).WithMany(p => p.PagosCuentaDetalle).HasForeignKey(d => d.IdMovimientoCuenta);
            entity.HasOne(d => d.IdPagoComisionNavigation).WithMany(p => p.PagosCuentaDetalle).HasForeignKey(d => d.IdPagoComision);
            entity.HasOne(d => d.IdPagoCuentaNavigation).WithMany(p => p.PagosCuentaDetalle).HasForeignKey(d => d.IdPagoCuenta);
        });
        modelBuilder.Entity<PagosCuentaRetenciones>(entity => entity.HasKey(e => e.IdPagoRetencion));
        // A tax payment can point at a cash movement, a cash complement and a payment detail, and
        // at a tariff by (IdImpuestoPagos, IdTarifa).
        modelBuilder.Entity<PagosImpuestos>(entity =>
        {
            entity.HasKey(e => e.IdPagoImpuesto);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.PagosImpuestos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdMovimientoCajaComplementoNavigation).WithMany(p => p.PagosImpuestos).HasForeignKey(d => d.IdMovimientoCajaComplemento);
            entity.HasOne(d => d.IdMovimientoCajaNavigation).WithMany(p => p.PagosImpuestos).HasForeignKey(d => d.IdMovimientoCaja);
            entity.HasOne(d => d.IdPagoCuentaDetalleNavigation).WithMany(p => p.PagosImpuestos).HasForeignKey(d => d.IdPagoCuentaDetalle);
            entity.HasOne(d => d.ImpuestosPagosTarifas).WithMany(p => p.PagosImpuestos).HasForeignKey(d => new { d.IdImpuestoPagos, d.IdTarifa });
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.PagosImpuestos).HasForeignKey(d => d.MonedaTransaccion);
        });
        modelBuilder.Entity<Pantallas>(entity => entity.HasKey(e => e.IdPantalla));
        modelBuilder.Entity<PeriodosContables>(entity =>
        {
            entity.HasKey(e => e.IdPeriodo);
            // The cost-centre link uses (CentrosDeCostoTipo, CentrosDeCosto) in the
            // ArbolesAuxiliares key order. IdPeriodoAnterior pairs with the inverse collection
            // InverseIdPeriodoAnteriorNavigation.
            entity.HasOne(d => d.ArbolesAuxiliares).WithMany(p => p.PeriodosContables).HasForeignKey(d => new { d.CentrosDeCostoTipo, d.CentrosDeCosto });
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.PeriodosContables).HasForeignKey(d => d.IdCompania);
            entity.HasOne(d => d.IdPeriodoAnteriorNavigation).WithMany(p => p.InverseIdPeriodoAnteriorNavigation).HasForeignKey(d => d.IdPeriodoAnterior);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.PeriodosContables).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.PlanDeCuentasNavigation).WithMany(p => p.PeriodosContables).HasForeignKey(d => d.PlanDeCuentas);
        });
        modelBuilder.Entity<PeriodosContablesEnlacesCuentas>(entity =>
        {
            entity.HasKey(e => new { e.IdPeriodo, e.IdPlanDeCuentaDetalle, e.IdEnlace });
            entity.HasOne(d => d.IdPeriodoNavigation).WithMany(p => p.PeriodosContablesEnlacesCuentas).HasForeignKey(d => d.IdPeriodo);
            entity.HasOne(d => d.IdPlanDeCuentaDetalleNavigation).WithMany(p => p.PeriodosContablesEnlacesCuentas).HasForeignKey(d => d.IdPlanDeCuentaDetalle);
        });
        modelBuilder.Entity<PeriodosContablesMeses>(entity =>
        {
            entity.HasKey(e => new { e.IdPeriodo, e.IdMes });
            entity.HasOne(d => d.IdPeriodoNavigation).WithMany(p => p.PeriodosContablesMeses).HasForeignKey(d => d.IdPeriodo);
        });
        // Permissions are keyed per point group, group, permission and module; Creado is filled by
        // getdate() on insert at its default value.
        modelBuilder.Entity<Permisos>(entity =>
        {
            entity.HasKey(e => new { e.GrupoCliente, e.IdGrupo, e.Permiso, e.IdModulo });
            entity.Property(e => e.Creado).HasDefaultValueSql("(getdate())");
            entity.HasOne(d => d.IdGrupoNavigation).WithMany(p => p.Permisos).HasForeignKey(d => d.IdGrupo);
            entity.HasOne(d => d.GrupoClienteNavigation).WithMany(p => p.Permisos).HasForeignKey(d => d.GrupoCliente);
        });
        modelBuilder.Entity<PermisosRemotos>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.SolicitadoDesdePuntoNavigation).WithMany(p => p.PermisosRemotos).HasForeignKey(d => d.SolicitadoDesdePunto);
        });
        modelBuilder.Entity<PermisosTemp>(entity => entity.HasKey(e => e.IdGrupo));
        modelBuilder.Entity<Personal>(entity => entity.HasKey(e => e.IdPersonal));
        modelBuilder.Entity<PersonalCompaniaSede>(entity =>
        {
            entity.HasKey(e => new { e.IdPersonal, e.IdCompania, e.IdSedeCompania });
            entity.Property(e => e.Creado).HasDefaultValueSql("(getdate())");
            // The five underscore column names are set explicitly, as in CompaniasUsuarios.
            // TablaComisionServicio and TablaComisionVenta are also links, each with its own
            // inverse collection.
            entity.Property(e => e.EstadoServicio).HasColumnName("Estado_Servicio");
            entity.Property(e => e.TablaComisionServicio).HasColumnName("TablaComision_Servicio");
            entity.Property(e => e.EstadoVenta).HasColumnName("Estado_Venta");
            entity.Property(e => e.TablaComisionVenta).HasColumnName("TablaComision_Venta");
            entity.Property(e => e.EstadoTransportista).HasColumnName("Estado_Transportista");
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.PersonalCompaniaSede).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.PersonalCompaniaSede).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.RutaAsignadaNavigation).WithMany(p => p.PersonalCompaniaSede).HasForeignKey(d => d.RutaAsignada);
            entity.HasOne(d => d.TablaComisionServicioNavigation).WithMany(p => p.PersonalCompaniaSedeTablaComisionServicioNavigation).HasForeignKey(d => d.TablaComisionServicio);
            entity.HasOne(d => d.TablaComisionVentaNavigation).WithMany(p => p.PersonalCompaniaSedeTablaComisionVentaNavigation).HasForeignKey(d => d.TablaComisionVenta);
        });
        // Keyed by IdPersonal alone while linked to a staff site by three columns.
        modelBuilder.Entity<PersonalCompaniaSedeComisionesCobranzasDias>(entity =>
        {
            entity.HasKey(e => e.IdPersonal);
            entity.HasOne(d => d.PersonalCompaniaSede).WithMany(p => p.PersonalCompaniaSedeComisionesCobranzasDias).HasForeignKey(d => new { d.IdPersonal, d.IdCompania, d.IdSedeCompania });
        });
        modelBuilder.Entity<PersonalZonas>(entity =>
        {
            entity.HasKey(e => e.IdPersonalZona);
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.PersonalZonas).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdZonaNavigation).WithMany(p => p.PersonalZonas).HasForeignKey(d => d.IdZona);
        });
        modelBuilder.Entity<PlanesDeCuenta>(entity =>
        {
            entity.HasKey(e => e.IdPlan);
            entity.HasOne(d => d.ArbolesAuxiliares).WithMany(p => p.PlanesDeCuenta).HasForeignKey(d => new { d.CentroDeCostoTipo, d.CentroDeCosto });
        });
        modelBuilder.Entity<PlanesDeCuentaDetalle>(entity =>
        {
            // Account details are keyed by Codigo. TipoNm is used alone and first in (TipoNm,
            // SubTipoNm), so the subtype must belong to the type.
            entity.HasKey(e => e.Codigo);
            entity.HasOne(d => d.IdPlanNavigation).WithMany(p => p.PlanesDeCuentaDetalle).HasForeignKey(d => d.IdPlan);
            entity.HasOne(d => d.TipoNmNavigation).WithMany(p => p.PlanesDeCuentaDetalle).HasForeignKey(d => d.TipoNm);
            entity.HasOne(d => d.TiposCuentasContablesInformes).WithMany(p => p.PlanesDeCuentaDetalle).HasForeignKey(d => new { d.TipoNm, d.SubTipoNm });
        });
        modelBuilder.Entity<PlantillasDocumentos>(entity =>
        {
            entity.HasKey(e => e.IdPlantilla);
            entity.HasOne(d => d.FormNavigation).WithMany(p => p.PlantillasDocumentos).HasForeignKey(d => d.Form);
        });
        modelBuilder.Entity<PlantillasDocumentosForm>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<PlantillasDocumentosFormCampos>(entity =>
        {
            entity.HasKey(e => new { e.IdPlantillaDocumentosForm, e.IdCampo });
            entity.HasOne(d => d.IdPlantillaDocumentosFormNavigation).WithMany(p => p.PlantillasDocumentosFormCampos).HasForeignKey(d => d.IdPlantillaDocumentosForm);
            entity.HasOne(d => d.TipoNavigation).WithMany(p => p.PlantillasDocumentosFormCampos).HasForeignKey(d => d.Tipo);
        });
        // Print templates are keyed per company, site, module and report, with no links.
        modelBuilder.Entity<PlantillasImpresion>(entity => entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdModulo, e.IdReporte }));
        modelBuilder.Entity<PlantillasItemsPedidos>(entity => entity.HasKey(e => e.IdPlantilla));
        modelBuilder.Entity<PlantillasItemsPedidosRenglones>(entity =>
        {
            entity.HasKey(e => e.IdPlantilla);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.PlantillasItemsPedidosRenglones).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<Pos03Botones>(entity =>
        {
            entity.HasKey(e => e.IdCategoria);
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.Pos03Botones).HasForeignKey(d => d.IdAmbiente);
            // Buttons and variants are many-to-many through Pos03BotonesVariantesVenta
            // (IdCategoria, IdVariante).
            entity.HasMany(d => d.IdVariante).WithMany(p => p.Pos03Botones).UsingEntity<Dictionary<string, object>>("Pos03BotonesVariantesVenta", r => r.HasOne<VariantesVenta>().WithMany().HasForeignKey("IdVariante"), l => l.HasOne<Pos03Botones>().WithMany().HasForeignKey("IdCategoria"));
        });
        modelBuilder.Entity<Pos03BotonesRelacionados>(entity =>
        {
            entity.HasKey(e => e.IdCategoria);
            entity.HasOne(d => d.ItemsUnidades).WithMany(p => p.Pos03BotonesRelacionados).HasForeignKey(d => new { d.IdItem, d.IdUnidad });
        });
        modelBuilder.Entity<Pos03BotonesTags>(entity => entity.HasKey(e => e.IdCategoria));
        modelBuilder.Entity<Pos03Ocultos>(entity =>
        {
            entity.HasKey(e => e.IdCategoria);
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.Pos03Ocultos).HasForeignKey(d => d.IdAmbiente);
        });
        modelBuilder.Entity<Posvirtual>(entity =>
        {
            entity.HasKey(e => e.IdPosVirtual);
            entity.HasOne(d => d.IdEstacionNavigation).WithMany(p => p.Posvirtual).HasForeignKey(d => d.IdEstacion);
        });
        modelBuilder.Entity<PosVirtualCanales>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<PosVirtualConfiguracionPlataforma>(entity =>
        {
            // A five-column key; the point-of-payment configuration below points at it with all
            // five columns in the same order.
            entity.HasKey(e => new { e.IdPlataforma, e.IdCompania, e.IdSedeCompania, e.CodigoEmpresa, e.CodigoSucursal });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.PosVirtualConfiguracionPlataforma).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        // Keyed by IdPlataforma alone while linked to its platform by five columns and to a
        // virtual POS payment point by (IdPosVirtual, IdFormaDePago).
        modelBuilder.Entity<PosVirtualConfiguracionPlataformaPuntoDePago>(entity =>
        {
            entity.HasKey(e => e.IdPlataforma);
            entity.HasOne(d => d.CanalNavigation).WithMany(p => p.PosVirtualConfiguracionPlataformaPuntoDePago).HasForeignKey(d => d.Canal);
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.PosVirtualConfiguracionPlataformaPuntoDePago).HasForeignKey(d => d.IdMoneda);
            entity.HasOne(d => d.PosVirtualConfiguracionPlataforma).WithMany(p => p.PosVirtualConfiguracionPlataformaPuntoDePago).HasForeignKey(d => new { d.IdPlataforma, d.IdCompania, d.IdSedeCompania, d.CodigoEmpresa, d.CodigoSucursal });
            entity.HasOne(d => d.PosVirtualPuntoDePago).WithMany(p => p.PosVirtualConfiguracionPlataformaPuntoDePago).HasForeignKey(d => new { d.IdPosVirtual, d.IdFormaDePago });
        });
        modelBuilder.Entity<PosVirtualOperaciones>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.IdEstacionNavigation).WithMany(p => p.PosVirtualOperaciones).HasForeignKey(d => d.IdEstacion);
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.PosVirtualOperaciones).HasForeignKey(d => d.IdMoneda);
        });
        modelBuilder.Entity<PosVirtualPuntoDePago>(entity =>
        {
            entity.HasKey(e => new { e.IdPosVirtual, e.IdFormaDePago });
            entity.HasOne(d => d.IdCbNavigation).WithMany(p => p.PosVirtualPuntoDePago).HasForeignKey(d => d.IdCb);
            entity.HasOne(d => d.IdPosVirtualNavigation).WithMany(p => p.PosVirtualPuntoDePago).HasForeignKey(d => d.IdPosVirtual);
            entity.HasOne(d => d.IdPuntoNavigation).WithMany(p => p.PosVirtualPuntoDePago).HasForeignKey(d => d.IdPunto);
        });
        modelBuilder.Entity<PosvirtualVouchers>(entity =>
        {
            entity.HasKey(e => e.IdVoucher);
            entity.HasOne(d => d.IdMovimientoCajaNavigation).WithMany(p => p.PosvirtualVouchers).HasForeignKey(d => d.IdMovimientoCaja);
            entity.HasOne(d => d.IdPosVirtualNavigation).WithMany(p => p.PosvirtualVouchers).HasForeignKey(d => d.IdPosVirtual);
        });
        // PreAsientosContables, its detail and the detail's asientos are each keyed by IdCompania
        // alone. The detail links use IdCompania as both key and foreign key, so each company has
        // at most one row at each level.
        modelBuilder.Entity<PreAsientosContables>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.AsientoAsignadoNavigation).WithMany(p => p.PreAsientosContables).HasForeignKey(d => d.AsientoAsignado);
        });
        modelBuilder.Entity<PreAsientosContablesDetalle>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.PreAsientosContables).WithMany(p => p.PreAsientosContablesDetalle).HasForeignKey(d => d.IdCompania);
        });
        modelBuilder.Entity<PreAsientosContablesDetalleAsientos>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.IdSegmentoComprobanteNavigation).WithMany(p => p.PreAsientosContablesDetalleAsientos).HasForeignKey(d => d.IdSegmentoComprobante);
            entity.HasOne(d => d.PreAsientosContablesDetalle).WithMany(p => p.PreAsientosContablesDetalleAsientos).HasForeignKey(d => d.IdCompania);
        });
        modelBuilder.Entity<PreAsientosContablesEnlaces>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.CodigoCuentaNavigation).WithMany(p => p.PreAsientosContablesEnlaces).HasForeignKey(d => d.CodigoCuenta);
        });
        // Prices are keyed (Inv, IdLista, IdItem, IdUnidad, ItemCapaCodigo). Inv is also the first
        // column of the layer link, and the two currency links have separate inverse collections.
        modelBuilder.Entity<Precios>(entity =>
        {
            entity.HasKey(e => new { e.Inv, e.IdLista, e.IdItem, e.IdUnidad, e.ItemCapaCodigo });
            entity.HasOne(d => d.IdListaNavigation).WithMany(p => p.Precios).HasForeignKey(d => d.IdLista);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Precios).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.ItemsUnidadesInvCapas).WithMany(p => p.Precios).HasForeignKey(d => new { d.Inv, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.PreciosMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.PreciosMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
            // The one-to-one with the hablador lists the columns as (Inv, IdItem, IdLista,
            // IdUnidad, ItemCapaCodigo) because the PreciosHablador key has IdItem before IdLista,
            // and the columns are matched to that key by position.
            entity.HasOne(d => d.PreciosHablador).WithOne(p => p.Precios).HasForeignKey<Precios>(d => new { d.Inv, d.IdItem, d.IdLista, d.IdUnidad, d.ItemCapaCodigo });
        });
        // Keyed by IdItem alone while linked to a price by five columns; PreciosDescuentoVolumen
        // below has the same shape, so each table holds one row per item.
        modelBuilder.Entity<PreciosCantidad>(entity =>
        {
            entity.HasKey(e => e.IdItem);
            entity.HasOne(d => d.Precios).WithMany(p => p.PreciosCantidad).HasForeignKey(d => new { d.Inv, d.IdLista, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<PreciosDescuentoVolumen>(entity =>
        {
            entity.HasKey(e => e.IdItem);
            entity.HasOne(d => d.Precios).WithMany(p => p.PreciosDescuentoVolumen).HasForeignKey(d => new { d.Inv, d.IdLista, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<PreciosHablador>(entity =>
        {
            entity.HasKey(e => new { e.Inv, e.IdItem, e.IdLista, e.IdUnidad, e.ItemCapaCodigo });
            // The reverse declaration lists the columns in the Precios key order (Inv, IdLista,
            // IdItem, IdUnidad, ItemCapaCodigo), for the same positional reason.
            entity.HasOne(d => d.Precios).WithOne(p => p.PreciosHablador).HasForeignKey<PreciosHablador>(d => new { d.Inv, d.IdLista, d.IdItem, d.IdUnidad, d.ItemCapaCodigo });
        });
        modelBuilder.Entity<PreciosHistorico>(entity => entity.HasKey(e => e.IdPrecioHistorico));
        modelBuilder.Entity<Proveedores>(entity => entity.HasKey(e => e.IdProveedor));
        modelBuilder.Entity<ProveedoresItem>(entity =>
        {
            entity.HasKey(e => e.IdItem);
            entity.HasOne(d => d.CostoMonedaNavigation).WithMany(p => p.ProveedoresItem).HasForeignKey(d => d.CostoMoneda);
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.ProveedoresItem).HasForeignKey(d => d.IdProveedor);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.ProveedoresItem).HasForeignKey(d => d.Inv);
        });
        // A point may be tied to a client site by (IdCliente, IdSede) and to a company site by
        // (IdCompania, IdSedeCompania), besides its group.
        modelBuilder.Entity<Puntos>(entity =>
        {
            entity.HasKey(e => e.IdPunto);
            // FechaCreacion and FechaInicioReportes both default to getdate() in the database when
            // inserted at their default value.
            entity.Property(e => e.FechaCreacion).HasDefaultValueSql("(getdate())");
            entity.Property(e => e.FechaInicioReportes).HasDefaultValueSql("(getdate())");
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.Puntos).HasForeignKey(d => new { d.IdCliente, d.IdSede });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.Puntos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdGrupoNavigation).WithMany(p => p.Puntos).HasForeignKey(d => d.IdGrupo);
            // Points and users are many-to-many through PuntosUsuarios (IdPunto, IdUsuario).
            entity.HasMany(d => d.IdUsuario).WithMany(p => p.IdPunto).UsingEntity<Dictionary<string, object>>("PuntosUsuarios", r => r.HasOne<Usuarios>().WithMany().HasForeignKey("IdUsuario"), l => l.HasOne<Puntos>().WithMany().HasForeignKey("IdPunto"));
        });
        modelBuilder.Entity<PuntosDePago>(entity =>
        {
            entity.HasKey(e => e.IdPunto);
            entity.HasOne(d => d.IdCbdestinoNavigation).WithMany(p => p.PuntosDePago).HasForeignKey(d => d.IdCbdestino);
            // The withholding link uses three columns in the TablaRetencionesDetalle key order:
            // concept, personería, domicilio.
            entity.HasOne(d => d.TablaRetencionesDetalle).WithMany(p => p.PuntosDePago).HasForeignKey(d => new { d.RetIslrconcepto, d.RetIslrpersoneria, d.RetIslrdomicilio });
        });
        modelBuilder.Entity<PuntosSesiones>(entity =>
        {
            entity.HasKey(e => e.IdSesion);
            entity.HasOne(d => d.IdPuntoNavigation).WithMany(p => p.PuntosSesiones).HasForeignKey(d => d.IdPunto);
        });
        modelBuilder.Entity<PuntosTags>(entity =>
        {
            entity.HasKey(e => new { e.IdPunto, e.Tag });
            entity.HasOne(d => d.IdPuntoNavigation).WithMany(p => p.PuntosTags).HasForeignKey(d => d.IdPunto);
        });
        modelBuilder.Entity<PuntosUsuarioDnn>(entity =>
        {
            entity.HasKey(e => new { e.IdPunto, e.IdUsuario });
            entity.HasOne(d => d.IdPuntoNavigation).WithMany(p => p.PuntosUsuarioDnn).HasForeignKey(d => d.IdPunto);
        });
        modelBuilder.Entity<RazonesQuitarRenglonVenta>(entity => entity.HasKey(e => e.IdRazon));
        modelBuilder.Entity<RecargasNovared>(entity =>
        {
            entity.HasKey(e => e.IdRecarga);
            entity.HasOne(d => d.IdRecargaNovaredLoteNavigation).WithMany(p => p.RecargasNovared).HasForeignKey(d => d.IdRecargaNovaredLote);
        });
        // Key and foreign key are both (IdCompania, IdSedeCompania), a one-to-one with
        // CompaniasSede, so each site has at most one credentials row.
        modelBuilder.Entity<RecargasNovaredCredenciales>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania });
            entity.HasOne(d => d.CompaniasSede).WithOne(p => p.RecargasNovaredCredenciales).HasForeignKey<RecargasNovaredCredenciales>(d => new { d.IdCompania, d.IdSedeCompania });
        });
        // Keyed by IdCompania alone while linked to the credentials by two columns.
        modelBuilder.Entity<RecargasNovaredCredencialesPos>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.RecargasNovaredCredenciales).WithMany(p => p.RecargasNovaredCredencialesPos).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        modelBuilder.Entity<RecargasNovaredLote>(entity => entity.HasKey(e => e.IdRecargaNovaredLote));
        modelBuilder.Entity<RecordatorioFidelizacion>(entity => entity.HasKey(e => e.Recordatorio));
        modelBuilder.Entity<RenglonesQuitadosVenta>(entity =>
        {
            entity.HasKey(e => e.IdRenglon);
            entity.HasOne(d => d.IdRazonNavigation).WithMany(p => p.RenglonesQuitadosVenta).HasForeignKey(d => d.IdRazon);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.RenglonesQuitadosVenta).HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<RolesServicio>(entity => entity.HasKey(e => e.IdRol));
        modelBuilder.Entity<RolesServicioPersonal>(entity =>
        {
            entity.HasKey(e => new { e.IdRol, e.IdPersonal });
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.RolesServicioPersonal).HasForeignKey(d => d.IdPersonal);
            entity.HasOne(d => d.IdRolNavigation).WithMany(p => p.RolesServicioPersonal).HasForeignKey(d => d.IdRol);
        });
        // The RptTemporal* tables are each keyed by IdInstancia alone (SerialesMostrar by Codigo),
        // so each holds at most one row per instance in this model.
        modelBuilder.Entity<RptTemporalCantidadItems>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalCompanias>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalDisponibilidadServicio>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalEtiquetas>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalGuids>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalPrecios>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalResumenKardexInv>(entity =>
        {
            entity.HasKey(e => e.IdInstancia);
            entity.HasOne(d => d.IdItemNavigation).WithMany(p => p.RptTemporalResumenKardexInv).HasForeignKey(d => d.IdItem);
        });
        modelBuilder.Entity<RptTemporalResumenKardexInventario>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalSeriales>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalSerialesCategorias>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalSerialesMostrar>(entity => entity.HasKey(e => e.Codigo));
        modelBuilder.Entity<RptTemporalTablaPrecios>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalTextoPlano>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RptTemporalVentasBiblioteca>(entity => entity.HasKey(e => e.IdInstancia));
        modelBuilder.Entity<RutasVenta>(entity => entity.HasKey(e => e.IdRuta));
        modelBuilder.Entity<RutasVentaParroquias>(entity =>
        {
            // Keyed by IdRuta alone while linked to a parish by four columns: one parish row per
            // route.
            entity.HasKey(e => e.IdRuta);
            entity.HasOne(d => d.DireccionesParroquias).WithMany(p => p.RutasVentaParroquias).HasForeignKey(d => new { d.IdPais, d.IdEstado, d.IdMunicipio, d.IdParroquia });
        });
        // Id is both the key and the foreign key to the owner, so there is at most one balance row
        // per owner; the staff and supplier balances below have the same shape.
        modelBuilder.Entity<SaldosClientes>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.SaldosClientes).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.SaldosClientes).HasForeignKey(d => d.IdMoneda);
            entity.HasOne(d => d.IdNavigation).WithMany(p => p.SaldosClientes).HasForeignKey(d => d.Id);
        });
        // Opening balances per period and account detail; each key column is also a link.
        modelBuilder.Entity<SaldosInicialesPeriodo>(entity =>
        {
            entity.HasKey(e => new { e.IdPeriodo, e.CodigoCuentaDetalle });
            entity.HasOne(d => d.CodigoCuentaDetalleNavigation).WithMany(p => p.SaldosInicialesPeriodo).HasForeignKey(d => d.CodigoCuentaDetalle);
            entity.HasOne(d => d.IdPeriodoNavigation).WithMany(p => p.SaldosInicialesPeriodo).HasForeignKey(d => d.IdPeriodo);
        });
        modelBuilder.Entity<SaldosPersonal>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.SaldosPersonal).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.SaldosPersonal).HasForeignKey(d => d.IdMoneda);
            entity.HasOne(d => d.IdNavigation).WithMany(p => p.SaldosPersonal).HasForeignKey(d => d.Id);
        });
        modelBuilder.Entity<SaldosProveedores>(entity =>
        {
            entity.HasKey(e => e.Id);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.SaldosProveedores).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.SaldosProveedores).HasForeignKey(d => d.IdMoneda);
            entity.HasOne(d => d.IdNavigation).WithMany(p => p.SaldosProveedores).HasForeignKey(d => d.Id);
        });
        modelBuilder.Entity<SalidaBotones>(entity =>
        {
            entity.HasKey(e => e.IdCategoria);
            entity.HasOne(d => d.IdAmbienteNavigation).WithMany(p => p.SalidaBotones).HasForeignKey(d => d.IdAmbiente);
        });
        modelBuilder.Entity<SalidaBotonesTags>(entity => entity.HasKey(e => e.IdCategoria));
        modelBuilder.Entity<SegmentosComprobantesContables>(entity => entity.HasKey(e => e.IdSegmento));
        // Complementary serials are keyed by the serial and its complement together.
        modelBuilder.Entity<SerialesComplementarios>(entity => entity.HasKey(e => new { e.Serial, e.Complemento }));
        // SerialesGuardados and SerialesGuardados2 are keyed by IdEstacion alone: one saved row
        // per workstation.
        modelBuilder.Entity<SerialesGuardados>(entity => entity.HasKey(e => e.IdEstacion));
        modelBuilder.Entity<SerialesGuardados2>(entity => entity.HasKey(e => e.IdEstacion));
        modelBuilder.Entity<ServiciosAvisosSms>(entity => entity.HasKey(e => e.IdAviso));
        modelBuilder.Entity<ServiciosHistorias>(entity =>
        {
            entity.HasKey(e => e.IdHistoria);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.ServiciosHistorias).HasForeignKey(d => new { d.IdCliente, d.IdPaciente });
        });
        modelBuilder.Entity<SesionesIm>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<SesionesImTiposAlertas>(entity =>
        {
            entity.HasKey(e => new { e.IdSesionIm, e.IdTipoAlerta });
            entity.HasOne(d => d.IdSesionImNavigation).WithMany(p => p.SesionesImTiposAlertas).HasForeignKey(d => d.IdSesionIm);
        });
        modelBuilder.Entity<SubFichas>(entity => entity.HasKey(e => e.IdModulo));
        // Subtypes are keyed within their type: (IdTipo, IdSubTipo).
        modelBuilder.Entity<SubTipoHechoEconomico>(entity =>
        {
            entity.HasKey(e => new { e.IdTipo, e.IdSubTipo });
            entity.HasOne(d => d.IdTipoNavigation).WithMany(p => p.SubTipoHechoEconomico).HasForeignKey(d => d.IdTipo);
        });
        modelBuilder.Entity<TablaComisiones>(entity => entity.HasKey(e => e.IdTablaComision));
        modelBuilder.Entity<TablaComisionesDepartamentos>(entity =>
        {
            entity.HasKey(e => new { e.IdTablaComision, e.IdDepartamento });
            entity.HasOne(d => d.IdDepartamentoNavigation).WithMany(p => p.TablaComisionesDepartamentos).HasForeignKey(d => d.IdDepartamento);
            entity.HasOne(d => d.IdTablaComisionNavigation).WithMany(p => p.TablaComisionesDepartamentos).HasForeignKey(d => d.IdTablaComision);
        });
        modelBuilder.Entity<TablaComisionesPagos>(entity =>
        {
            entity.HasKey(e => e.IdTablaComisionPagos);
            entity.HasOne(d => d.IdTablaComisionNavigation).WithMany(p => p.TablaComisionesPagos).HasForeignKey(d => d.IdTablaComision);
        });
        modelBuilder.Entity<TablaComisionesPrecios>(entity =>
        {
            entity.HasKey(e => e.IdTablaComisionPrecios);
            entity.HasOne(d => d.IdTablaComisionNavigation).WithMany(p => p.TablaComisionesPrecios).HasForeignKey(d => d.IdTablaComision);
        });
        modelBuilder.Entity<TablaComisionesRangos>(entity =>
        {
            entity.HasKey(e => e.IdTablaComisionRango);
            entity.HasOne(d => d.IdTablaComisionNavigation).WithMany(p => p.TablaComisionesRangos).HasForeignKey(d => d.IdTablaComision);
        });
        modelBuilder.Entity<TablaIalclasificacion>(entity => entity.HasKey(e => e.IdValor));
        modelBuilder.Entity<TablaRetenciones>(entity => entity.HasKey(e => e.IdRetencion));
        modelBuilder.Entity<TablaRetencionesDetalle>(entity =>
        {
            // Withholding details are keyed (IdRetencion, PersoneriaBeneficiario,
            // DomicilioBeneficiario). Compras, PuntosDePago, Ventas and
            // GaaPreFacturacionArrendamiento link to them with three columns in that order.
            entity.HasKey(e => new { e.IdRetencion, e.PersoneriaBeneficiario, e.DomicilioBeneficiario });
            entity.HasOne(d => d.IdRetencionNavigation).WithMany(p => p.TablaRetencionesDetalle).HasForeignKey(d => d.IdRetencion);
            entity.HasOne(d => d.IdTarifaNavigation).WithMany(p => p.TablaRetencionesDetalle).HasForeignKey(d => d.IdTarifa);
            // Counterpart of the Ignore in GaaMandatosAdministracion.
            entity.Ignore(e => e.GaaMandatosAdministracion);
        });
        modelBuilder.Entity<TablaRetencionesDetalleTarifas>(entity => entity.HasKey(e => e.IdTarifa));
        modelBuilder.Entity<TablaRetencionesDetalleTarifasDetalle>(entity =>
        {
            // Brackets are identified by tariff and MinimoUt.
            entity.HasKey(e => new { e.IdTarifa, e.MinimoUt });
            entity.HasOne(d => d.IdTarifaNavigation).WithMany(p => p.TablaRetencionesDetalleTarifasDetalle).HasForeignKey(d => d.IdTarifa);
        });
        modelBuilder.Entity<Tablas>(entity => entity.HasKey(e => e.NombreTabla));
        // Keyed by IdPais alone: one legal-values row per country.
        modelBuilder.Entity<TablaValoresLey>(entity =>
        {
            entity.HasKey(e => e.IdPais);
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.TablaValoresLey).HasForeignKey(d => d.IdMoneda);
        });
        modelBuilder.Entity<Tags>(entity => entity.HasKey(e => e.Tag));
        modelBuilder.Entity<TarjetasDeCredito>(entity => entity.HasKey(e => e.IdTarjeta));
        modelBuilder.Entity<TasasDeCambio>(entity =>
        {
            // Rates are keyed by date, country, market and both currencies. MonedaLocal and
            // MonedaExtranjera have separate inverse collections, and CreadoFecha defaults to
            // getdate().
            entity.HasKey(e => new { e.Fecha, e.IdPais, e.IdMercado, e.MonedaLocal, e.MonedaExtranjera });
            entity.Property(e => e.CreadoFecha).HasDefaultValueSql("(getdate())");
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.TasasDeCambioMonedaExtranjeraNavigation).HasForeignKey(d => d.MonedaExtranjera);
            entity.HasOne(d => d.MonedaLocalNavigation).WithMany(p => p.TasasDeCambioMonedaLocalNavigation).HasForeignKey(d => d.MonedaLocal);
        });
        modelBuilder.Entity<TipoBonificacionPersonal>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<TipoHechoEconomico>(entity =>
        {
            entity.HasKey(e => e.IdTipo);
            entity.HasOne(d => d.IdTipoCuentaContableNavigation).WithMany(p => p.TipoHechoEconomico).HasForeignKey(d => d.IdTipoCuentaContable);
        });
        modelBuilder.Entity<TiposAsientosContables>(entity => entity.HasKey(e => e.IdTipo));
        modelBuilder.Entity<TiposCamposForm>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<TiposComisiones>(entity => entity.HasKey(e => e.IdTipoComision));
        modelBuilder.Entity<TiposCuentasContables>(entity => entity.HasKey(e => e.IdTipoCuentaContable));
        // Keyed (IdTipoCuentaContable, IdTipoCuentaContableInformes); EnlaceCuentas and
        // PlanesDeCuentaDetalle point at it with two columns in that order.
        modelBuilder.Entity<TiposCuentasContablesInformes>(entity =>
        {
            entity.HasKey(e => new { e.IdTipoCuentaContable, e.IdTipoCuentaContableInformes });
            entity.HasOne(d => d.IdTipoCuentaContableNavigation).WithMany(p => p.TiposCuentasContablesInformes).HasForeignKey(d => d.IdTipoCuentaContable);
        });
        // From here to TiposTransporteVehiculos, the Tipos* lookups carry only a single-column
        // key, except TiposResponsabilidades, which is keyed per country.
        modelBuilder.Entity<TiposDespachoModalidad>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<TiposDocumentosFiscales>(entity => entity.HasKey(e => e.Codigo));
        modelBuilder.Entity<TiposEstadoEmpaque>(entity => entity.HasKey(e => e.Id));
        modelBuilder.Entity<TiposEventos>(entity => entity.HasKey(e => e.IdClasificacionEvento));
        modelBuilder.Entity<TiposIntervaloFinanciamiento>(entity => entity.HasKey(e => e.IdTipo));
        modelBuilder.Entity<TiposLineas>(entity => entity.HasKey(e => e.IdTipoLinea));
        modelBuilder.Entity<TiposMateriaPrima>(entity => entity.HasKey(e => e.IdTipoMateriaPrima));
        modelBuilder.Entity<TiposMotivosAjuste>(entity => entity.HasKey(e => e.IdTipo));
        modelBuilder.Entity<TiposMovimientoInventario>(entity => entity.HasKey(e => e.IdTipo));
        modelBuilder.Entity<TiposRelacionesEntreItems>(entity => entity.HasKey(e => e.IdTipoRelacion));
        modelBuilder.Entity<TiposResponsabilidades>(entity =>
        {
            entity.HasKey(e => new { e.IdPais, e.IdResponsabilidad });
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.TiposResponsabilidades).HasForeignKey(d => d.IdPais);
        });
        modelBuilder.Entity<TiposRetenciones>(entity => entity.HasKey(e => e.IdTipoRetencion));
        modelBuilder.Entity<TiposTransporteVehiculos>(entity => entity.HasKey(e => e.IdTipoTransporte));
        modelBuilder.Entity<TokenArchivos>(entity =>
        {
            entity.HasKey(e => e.IdTokenArchivo);
            entity.HasOne(d => d.Tokens).WithMany(p => p.TokenArchivos).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        modelBuilder.Entity<Tokens>(entity =>
        {
            // Tokens are keyed (IdAplicacion, IdUsuario), the pair that many Ml*, token and
            // item-token tables link with; FechaCreacion defaults to getdate().
            entity.HasKey(e => new { e.IdAplicacion, e.IdUsuario });
            entity.Property(e => e.FechaCreacion).HasDefaultValueSql("(getdate())");
        });
        modelBuilder.Entity<Traducciones>(entity => entity.HasKey(e => e.Id));
        // A transformation names an Entrada and a Salida, two references with their own links.
        modelBuilder.Entity<TransformacionesMateriaPrima>(entity =>
        {
            entity.HasKey(e => e.IdTransformacion);
            entity.HasOne(d => d.EntradaNavigation).WithMany(p => p.TransformacionesMateriaPrima).HasForeignKey(d => d.Entrada);
            entity.HasOne(d => d.SalidaNavigation).WithMany(p => p.TransformacionesMateriaPrima).HasForeignKey(d => d.Salida);
        });
        modelBuilder.Entity<TransporteVehiculos>(entity =>
        {
            entity.HasKey(e => e.IdPlaca);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.TransporteVehiculos).HasForeignKey(d => d.IdPais);
            entity.HasOne(d => d.TipoNavigation).WithMany(p => p.TransporteVehiculos).HasForeignKey(d => d.Tipo);
        });
        modelBuilder.Entity<TransporteVehiculosConductores>(entity =>
        {
            entity.HasKey(e => e.IdConductor);
            entity.HasOne(d => d.IdPaisNavigation).WithMany(p => p.TransporteVehiculosConductores).HasForeignKey(d => d.IdPais);
        });
        modelBuilder.Entity<TrasladoMercancia>(entity =>
        {
            entity.HasKey(e => e.IdTraslado);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.TrasladoMercancia).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.TrasladoMercancia).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<TsDetalleArbol>(entity => entity.HasKey(e => e.IdCategoria));
        modelBuilder.Entity<Ubicaciones>(entity => entity.HasKey(e => e.IdUbicacion));
        modelBuilder.Entity<Unidades>(entity => entity.HasKey(e => e.IdUnidad));
        modelBuilder.Entity<Usuarios>(entity =>
        {
            entity.HasKey(e => e.IdUsuario);
            entity.HasOne(d => d.AsignarVendedorNavigation).WithMany(p => p.Usuarios).HasForeignKey(d => d.AsignarVendedor);
            entity.HasOne(d => d.IdGrupoNavigation).WithMany(p => p.Usuarios).HasForeignKey(d => d.IdGrupo);
        });
        // The key is (IdUsuario, IdDeposito). Inv is a link but not part of the key, and the
        // warehouse link uses IdDeposito alone.
        modelBuilder.Entity<UsuariosDepositos>(entity =>
        {
            entity.HasKey(e => new { e.IdUsuario, e.IdDeposito });
            entity.HasOne(d => d.Depositos).WithMany(p => p.UsuariosDepositos).HasForeignKey(d => d.IdDeposito);
            entity.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.UsuariosDepositos).HasForeignKey(d => d.IdUsuario);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.UsuariosDepositos).HasForeignKey(d => d.Inv);
        });
        modelBuilder.Entity<Valores>(entity => entity.HasKey(e => e.IdVariable));
        // Values per company site and variable; ValoresEstaciones below does the same per
        // workstation.
        modelBuilder.Entity<ValoresCompaniaSede>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdVariable });
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.ValoresCompaniaSede).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
        });
        modelBuilder.Entity<ValoresEstaciones>(entity =>
        {
            entity.HasKey(e => new { e.IdEstacion, e.IdVariable });
            entity.HasOne(d => d.IdEstacionNavigation).WithMany(p => p.ValoresEstaciones).HasForeignKey(d => d.IdEstacion);
        });
        modelBuilder.Entity<VariantesVenta>(entity => entity.HasKey(e => e.IdVariante));
        modelBuilder.Entity<VariantesVentaDetalles>(entity =>
        {
            entity.HasKey(e => new { e.IdVariante, e.Orden });
            entity.HasOne(d => d.IdVarianteNavigation).WithMany(p => p.VariantesVentaDetalles).HasForeignKey(d => d.IdVariante);
        });
        modelBuilder.Entity<Vehiculos>(entity => entity.HasKey(e => e.Vin));
        modelBuilder.Entity<VentaRelacionadaMotivo>(entity => entity.HasKey(e => e.IdMotivo));
        // A sale has twenty-four links. IdCliente is shared by the patient link (IdCliente,
        // PacientePredeterminado) and the site link (IdCliente, IdSede), so both name the same
        // client; the stay-night link uses four columns and the withholding link three.
        modelBuilder.Entity<Ventas>(entity =>
        {
            entity.HasKey(e => e.IdVenta);
            entity.HasOne(d => d.ClientesPacientes).WithMany(p => p.Ventas).HasForeignKey(d => new { d.IdCliente, d.PacientePredeterminado });
            entity.HasOne(d => d.ClientesSedes).WithMany(p => p.Ventas).HasForeignKey(d => new { d.IdCliente, d.IdSede });
            entity.HasOne(d => d.CodigoMembresiaNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.CodigoMembresia);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.Ventas).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.Depositos).WithMany(p => p.Ventas).HasForeignKey(d => d.IdDepositoMvc);
            entity.HasOne(d => d.FormaDePagoSugeridoNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.FormaDePagoSugerido);
            entity.HasOne(d => d.GaaEstadiasNoches).WithMany(p => p.Ventas).HasForeignKey(d => new { d.IdEstadia, d.IdNoche, d.IdInmueble, d.IdLocal });
            entity.HasOne(d => d.GuiaDespachoNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.GuiaDespacho);
            entity.HasOne(d => d.IdDespachoNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.IdDespacho);
            entity.HasOne(d => d.IdEstadiaNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.IdEstadia);
            entity.HasOne(d => d.IdTrasladoMvcNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.IdTrasladoMvc);
            entity.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.VentasIdUsuarioNavigation).HasForeignKey(d => d.IdUsuario);
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.Inv);
            entity.HasOne(d => d.MonedaExtranjeraMercadoNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.MonedaExtranjeraMercado);
            entity.HasOne(d => d.MonedaExtranjeraUtilizadaNavigation).WithMany(p => p.VentasMonedaExtranjeraUtilizadaNavigation).HasForeignKey(d => d.MonedaExtranjeraUtilizada);
            entity.HasOne(d => d.MonedaTransaccionNavigation).WithMany(p => p.VentasMonedaTransaccionNavigation).HasForeignKey(d => d.MonedaTransaccion);
            entity.HasOne(d => d.PropinaMonedaExtranjeraNavigation).WithMany(p => p.VentasPropinaMonedaExtranjeraNavigation).HasForeignKey(d => d.PropinaMonedaExtranjera);
            entity.HasOne(d => d.SeriePreferidaNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.SeriePreferida);
            entity.HasOne(d => d.TablaRetencionesDetalle).WithMany(p => p.Ventas).HasForeignKey(d => new { d.RetIslrIdRetencion, d.RetIslrPersoneriaBeneficiario, d.RetIslrDomicilioBeneficiario });
            entity.HasOne(d => d.TransportistaNavigation).WithMany(p => p.VentasTransportistaNavigation).HasForeignKey(d => d.Transportista);
            entity.HasOne(d => d.VehiculoNavigation).WithMany(p => p.Ventas).HasForeignKey(d => d.Vehiculo);
            // These three links use IdVenta, the sale's own key, with no inverse collection. The
            // dependent blocks below declare the same navigations as one-to-one with the detail as
            // dependent, so both sides must be changed together.
            entity.HasOne(d => d.VentasClienteOcasional).WithMany().HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.VentasRazonDescuentosAplicados).WithMany().HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.VentasSiniestro).WithMany().HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<VentasApv>(entity =>
        {
            entity.HasKey(e => new { e.IdVenta, e.CodigoApv });
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.VentasApv).HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<VentasClienteOcasional>(entity =>
        {
            entity.HasKey(e => e.IdVenta);
            // The occasional-client row uses IdVenta as both key and foreign key: at most one per
            // sale.
            entity.HasOne(d => d.IdVentaNavigation).WithOne(p => p.VentasClienteOcasional).HasForeignKey<VentasClienteOcasional>(d => d.IdVenta);
        });
        modelBuilder.Entity<VentasImpuestos>(entity =>
        {
            entity.HasKey(e => new { e.IdVenta, e.IdImpuesto });
            entity.HasOne(d => d.IdImpuestoNavigation).WithMany(p => p.VentasImpuestos).HasForeignKey(d => d.IdImpuesto);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.VentasImpuestos).HasForeignKey(d => d.IdVenta);
        });
        // The key is (IdVenta, IdAmbiente, IdMesa), and the table link reuses (IdAmbiente,
        // IdMesa), the Mesas key.
        modelBuilder.Entity<VentasMesa>(entity =>
        {
            entity.HasKey(e => new { e.IdVenta, e.IdAmbiente, e.IdMesa });
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.VentasMesa).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.Mesas).WithMany(p => p.VentasMesa).HasForeignKey(d => new { d.IdAmbiente, d.IdMesa });
        });
        // Keyed by IdCompania alone while linked to a site: one goals row per company.
        modelBuilder.Entity<VentasMetas>(entity =>
        {
            entity.HasKey(e => e.IdCompania);
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.VentasMetas).HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania });
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.VentasMetas).HasForeignKey(d => d.IdMoneda);
        });
        modelBuilder.Entity<VentasMovimientosMesas>(entity =>
        {
            entity.HasKey(e => e.IdVentaMovimientoMesa);
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.VentasMovimientosMesas).HasForeignKey(d => d.IdVenta);
        });
        modelBuilder.Entity<VentasRazonDescuentosAplicados>(entity =>
        {
            entity.HasKey(e => e.IdVenta);
            entity.HasOne(d => d.IdRazonNavigation).WithMany(p => p.VentasRazonDescuentosAplicados).HasForeignKey(d => d.IdRazon);
            // The discount-reason row uses IdVenta as both key and foreign key, so a sale has at
            // most one, with one IdRazon.
            entity.HasOne(d => d.IdVentaNavigation).WithOne(p => p.VentasRazonDescuentosAplicados).HasForeignKey<VentasRazonDescuentosAplicados>(d => d.IdVenta);
        });
        // Links between sales in two roles, origin and destination, with separate inverse
        // collections. Each pair appears once, and Motivo names the reason.
        modelBuilder.Entity<VentasRelacionadas>(entity =>
        {
            entity.HasKey(e => new { e.IdVentaOrigen, e.IdVentaDestino });
            entity.HasOne(d => d.IdVentaDestinoNavigation).WithMany(p => p.VentasRelacionadasIdVentaDestinoNavigation).HasForeignKey(d => d.IdVentaDestino);
            entity.HasOne(d => d.IdVentaOrigenNavigation).WithMany(p => p.VentasRelacionadasIdVentaOrigenNavigation).HasForeignKey(d => d.IdVentaOrigen);
            entity.HasOne(d => d.MotivoNavigation).WithMany(p => p.VentasRelacionadas).HasForeignKey(d => d.Motivo);
        });
        modelBuilder.Entity<VentasSiniestro>(entity =>
        {
            entity.HasKey(e => e.IdVenta);
            entity.HasOne(d => d.IdVentaNavigation).WithOne(p => p.VentasSiniestro).HasForeignKey<VentasSiniestro>(d => d.IdVenta);
        });
        // Keyed (IdVenta, IdAplicacion) while the token link also uses IdUsuario, so a sale has at
        // most one row per application.
        modelBuilder.Entity<VentasTokens>(entity =>
        {
            entity.HasKey(e => new { e.IdVenta, e.IdAplicacion });
            entity.HasOne(d => d.IdVentaNavigation).WithMany(p => p.VentasTokens).HasForeignKey(d => d.IdVenta);
            entity.HasOne(d => d.Tokens).WithMany(p => p.VentasTokens).HasForeignKey(d => new { d.IdAplicacion, d.IdUsuario });
        });
        // The Vista* types have no key and map to database views. EF never tracks them, cannot
        // save them, and leaves the views out of migrations.
        modelBuilder.Entity<VistaCierreDeCaja>(entity => entity.HasNoKey().ToView("VistaCierreDeCaja"));
        modelBuilder.Entity<VistaCobranzaComisionMc>(entity => entity.HasNoKey().ToView("VistaCobranzaComisionMc"));
        modelBuilder.Entity<VistaEstadiasGastosAnno>(entity => entity.HasNoKey().ToView("VistaEstadiasGastosAnno"));
        modelBuilder.Entity<VistaEstadiasGastosAnnoMes>(entity => entity.HasNoKey().ToView("VistaEstadiasGastosAnnoMes"));
        modelBuilder.Entity<VistaExistenciaConsolidada>(entity => entity.HasNoKey().ToView("VistaExistenciaConsolidada"));
        modelBuilder.Entity<VistaExistenciaConsolidadaCapas>(entity => entity.HasNoKey().ToView("VistaExistenciaConsolidadaCapas"));
        modelBuilder.Entity<VistaExistenciaReal>(entity => entity.HasNoKey().ToView("VistaExistenciaReal"));
        modelBuilder.Entity<VistaExistenciaRealContenido>(entity => entity.HasNoKey().ToView("VistaExistenciaRealContenido"));
        modelBuilder.Entity<VistaExistenciaVentaComprometida>(entity => entity.HasNoKey().ToView("VistaExistenciaVentaComprometida"));
        modelBuilder.Entity<VistaExistenciaVentaComprometidaGrupo>(entity => entity.HasNoKey().ToView("VistaExistenciaVentaComprometidaGrupo"));
        modelBuilder.Entity<VistaFinanciamientosCuotas>(entity => entity.HasNoKey().ToView("VistaFinanciamientosCuotas"));
        modelBuilder.Entity<VistaHorarios>(entity => entity.HasNoKey().ToView("VistaHorarios"));
        modelBuilder.Entity<VistaItemDescripcion>(entity => entity.HasNoKey().ToView("VistaItemDescripcion"));
        modelBuilder.Entity<VistaItemsPrecios>(entity => entity.HasNoKey().ToView("VistaItemsPrecios"));
        modelBuilder.Entity<VistaItemsUnidades>(entity => entity.HasNoKey().ToView("VistaItemsUnidades"));
        modelBuilder.Entity<VistaItemsUnidadesCapas>(entity => entity.HasNoKey().ToView("VistaItemsUnidadesCapas"));
        modelBuilder.Entity<VistaItemsUnidadesCapasExistencias>(entity => entity.HasNoKey().ToView("VistaItemsUnidadesCapasExistencias"));
        modelBuilder.Entity<VistaItemsUnidadesCapasUbicarPrecio>(entity => entity.HasNoKey().ToView("VistaItemsUnidadesCapasUbicarPrecio"));
        modelBuilder.Entity<VistaListasDePreciosVigentes>(entity => entity.HasNoKey().ToView("VistaListasDePreciosVigentes"));
        modelBuilder.Entity<VistaMc>(entity => entity.HasNoKey().ToView("VistaMc"));
        modelBuilder.Entity<VistaMcpendientes>(entity => entity.HasNoKey().ToView("VistaMcpendientes"));
        modelBuilder.Entity<VistaMcsaldado>(entity => entity.HasNoKey().ToView("VistaMcsaldado"));
        modelBuilder.Entity<VistaNbeJornadasHoras>(entity => entity.HasNoKey().ToView("VistaNbeJornadasHoras"));
        modelBuilder.Entity<VistaPosVirtualConfiguracion>(entity => entity.HasNoKey().ToView("VistaPosVirtualConfiguracion"));
        modelBuilder.Entity<VistaPresentacionUnidad>(entity => entity.HasNoKey().ToView("VistaPresentacionUnidad"));
        modelBuilder.Entity<VistaSeguimientoInventario>(entity => entity.HasNoKey().ToView("VistaSeguimientoInventario"));
        modelBuilder.Entity<VistaTotalVentasImpuestos>(entity => entity.HasNoKey().ToView("VistaTotalVentasImpuestos"));
        modelBuilder.Entity<VistaVentasGerencial>(entity => entity.HasNoKey().ToView("VistaVentasGerencial"));
        modelBuilder.Entity<Zonas>(entity => entity.HasKey(e => e.IdZona));
        // Runs after every block so the partial part can add to or override the configuration;
        // whatever it adds is still seen by the conventions on the next line.
        OnModelCreatingPartial(modelBuilder);
        // Must stay last. It walks every entity and property present at that point and fills only
        // column types that are still unset, so a type set above or in the partial hook takes
        // precedence; entities added after it would get none of its types or row-version settings.
        ConvencionesSqlServer.Aplicar(modelBuilder);
    }
}
