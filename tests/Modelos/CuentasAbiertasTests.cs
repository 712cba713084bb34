/*
 * Drives CuentasAbiertasFactory through restaurant flows on the seeded company "EMP01". Factory
 * builds a reading factory that either opens a new account on a table or reloads an existing sale
 * by id. FactoryGuardar builds the factory that saves. The first test saves a table's account and
 * then has two readers of the same sale save in turn. The later save must come back with
 * SemaforoConcurrencia.HuboError set and add no line. The second test saves two accounts for the
 * same new customer, each with a new branch, and checks that only the first branch is marked
 * principal.
 */
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Estacion = PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo.EstacionDeTrabajo;

namespace Backend.Tests.Modelos;

/// <summary>
/// Restaurante: abrir una mesa, guardar la cuenta y rechazar el guardado de quien la leyó antes de un cambio.
/// </summary>
[Collection("Ventas")]
public class CuentasAbiertasTests
{
    /// <summary>
    /// CrearNuevo is true only when no sale id is passed, so a table alone opens a new account,
    /// while an idVenta reloads that sale.
    /// </summary>
    private static CuentasAbiertasFactory Factory(Compania compania, UsuarioDbMivonex usuario, string ambiente, string? mesa = null, int? idVenta = null) =>
        new(compania, usuario)
        {
            IdAmbiente = ambiente, IdMesa = mesa, IdVenta = idVenta, PuntoDeVenta = false, CrearNuevo = idVenta is null,
            ConfiguracionHablador = new ConfiguracionHablador()
        };

    // Como RestaurantController.GuardarCuenta: sin ambiente, mesa ni venta, y sin crear cuentas nuevas.
    private static CuentasAbiertasFactory FactoryGuardar(Compania compania, UsuarioDbMivonex usuario) =>
        new(compania, usuario) { PuntoDeVenta = false, CrearNuevo = false, ConfiguracionHablador = new ConfiguracionHablador() };

    /// <summary>
    /// Assert.Single fails the test unless reloading the sale yields exactly one account.
    /// </summary>
    private static async Task<Cuenta> LeerCuentaAsync(MivonexInvContext inv, MivonexSecurityContext sec, Compania compania, UsuarioDbMivonex usuario, string ambiente, int idVenta)
        => Assert.Single((await Factory(compania, usuario, ambiente, idVenta: idVenta).Generar(inv, sec)).Cuentas);

    [Fact]
    public async Task Abre_una_mesa_guarda_la_cuenta_y_rechaza_un_guardado_con_version_vieja()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        using var inv = BaseDatosPrueba.Inventario();
        var compania = await Compania.GetCompania(sec, "EMP01", "DEF");
        var usuario = await BaseDatosPrueba.VendedorAutenticadoAsync(sec, inv);
        await BaseDatosPrueba.AsegurarRegistrosDefAsync(inv);
        var item = await BaseDatosPrueba.CrearItemAsync(inv, 50m);
        var (ambiente, mesa) = (BaseDatosPrueba.Codigo("A"), BaseDatosPrueba.Codigo("T", 6));
        // The area and table are saved active before Generar is asked to open an account on them.
        inv.Ambientes.Add(new Ambientes { IdAmbiente = ambiente, Descripcion = "Terraza", Activo = 1, Tipo = 2 });
        inv.Mesas.Add(new Mesas { IdAmbiente = ambiente, IdMesa = mesa, Descripcion = "Mesa " + mesa, Activa = 1, NumeroPuestos = 2 });
        await inv.SaveChangesAsync();

        // Abrir la mesa da una cuenta nueva, vacía, del mesero del usuario.
        var abiertas = await Factory(compania, usuario, ambiente, mesa).Generar(inv, sec);
        var cuenta = Assert.Single(abiertas.Cuentas);
        // Before any save, the opened account has no IdVenta, and its waiter is the user's
        // assigned salesperson.
        Assert.Equal((null, mesa, usuario.VendedorAsignado), (cuenta.IdVenta, cuenta.CodigoMesa, cuenta.Mesero.Codigo));

        cuenta.Renglones.Add(BaseDatosPrueba.Renglon(item, 2));
        // Saving writes the new sale id back into the same cuenta object, which the next assertion
        // and both later reads rely on.
        var guardada = await FactoryGuardar(compania, usuario).GuardarCuenta(inv, sec, cuenta, new Estacion(), sinComanda: true);
        Assert.False(guardada.SemaforoConcurrencia!.HuboError);
        Assert.NotNull(cuenta.IdVenta);

        // Dos terminales leen la cuenta; la primera guarda un renglón y cambia la versión de la venta.
        var primera = await LeerCuentaAsync(inv, sec, compania, usuario, ambiente, cuenta.IdVenta.Value);
        // Both reads happen before either save, so both accounts carry the same version of the
        // sale.
        var segunda = await LeerCuentaAsync(inv, sec, compania, usuario, ambiente, cuenta.IdVenta.Value);
        primera.Renglones.Add(BaseDatosPrueba.Renglon(item, 1));
        var r1 = await FactoryGuardar(compania, usuario).GuardarCuenta(inv, sec, primera, new Estacion(), sinComanda: true);
        Assert.False(r1.SemaforoConcurrencia!.HuboError);

        segunda.Renglones.Add(BaseDatosPrueba.Renglon(item, 5));
        // The stale save is not thrown as an exception: it returns a result whose HuboError flag
        // is true.
        var r2 = await FactoryGuardar(compania, usuario).GuardarCuenta(inv, sec, segunda, new Estacion(), sinComanda: true);
        Assert.True(r2.SemaforoConcurrencia!.HuboError);

        // Lines are ordered by id, so the expected list is the first save's 2 and then the first
        // terminal's 1; the rejected 5 must be absent.
        var cantidades = await inv.MovimientoInventarioA.AsNoTracking().Where(m => m.IdVenta == cuenta.IdVenta).OrderBy(m => m.IdMovimientoInventario).Select(m => m.Cant).ToListAsync();
        Assert.Equal([2m, 1m], cantidades);
        // AsNoTracking makes the query build new objects from the database instead of returning
        // entities that inv already tracks from the saves.
        var venta = await inv.Ventas.AsNoTracking().SingleAsync(v => v.IdVenta == cuenta.IdVenta);
        // 3 x 50 más el 16% de IVA.
        Assert.Equal((150m, 174m, ambiente, mesa), (venta.SubTotal, venta.GranTotal, venta.Ambiente, venta.Mesa));
    }

    [Fact]
    public async Task La_primera_sede_de_un_cliente_nuevo_es_la_principal_y_las_siguientes_no()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        using var inv = BaseDatosPrueba.Inventario();
        var compania = await Compania.GetCompania(sec, "EMP01", "DEF");
        var usuario = await BaseDatosPrueba.VendedorAutenticadoAsync(sec, inv);
        await BaseDatosPrueba.AsegurarRegistrosDefAsync(inv);
        var item = await BaseDatosPrueba.CrearItemAsync(inv, 50m);
        var (ambiente, codigoCliente) = (BaseDatosPrueba.Codigo("A"), BaseDatosPrueba.Codigo("CL"));
        inv.Ambientes.Add(new Ambientes { IdAmbiente = ambiente, Descripcion = "Terraza", Activo = 1, Tipo = 2 });
        // The table codes are fixed, but they sit under a random area code, so each run gets its
        // own tables.
        inv.Mesas.AddRange(new Mesas { IdAmbiente = ambiente, IdMesa = "M1", Descripcion = "Mesa 1", Activa = 1, NumeroPuestos = 2 },
            new Mesas { IdAmbiente = ambiente, IdMesa = "M2", Descripcion = "Mesa 2", Activa = 1, NumeroPuestos = 2 });
        await inv.SaveChangesAsync();

        // Una cuenta en cada mesa, con el cliente y una sede nueva (sin código), como la agrega quien toma el pedido.
        foreach (var (mesa, direccion) in new[] { ("M1", "Caracas"), ("M2", "Valencia") })
        {
            // Each pass opens a new account on its own table, so the two saves create two separate
            // sales for the same customer.
            var cuenta = Assert.Single((await Factory(compania, usuario, ambiente, mesa).Generar(inv, sec)).Cuentas);
            cuenta.Renglones.Add(BaseDatosPrueba.Renglon(item, 1));
            // Both accounts use the same customer code, so the second save finds a customer that
            // already has a branch.
            cuenta.Cliente = new Cliente { Id = codigoCliente, Nombre = "Cliente " + codigoCliente };
            // The branch has no code, so the save has to create it and assign its id.
            cuenta.SedeSeleccionada = new ClienteSede { Nombre = "Sede " + direccion, Direccion = direccion };
            Assert.False((await FactoryGuardar(compania, usuario).GuardarCuenta(inv, sec, cuenta, new Estacion(), sinComanda: true)).SemaforoConcurrencia!.HuboError);
        }

        var sedes = await inv.ClientesSedes.AsNoTracking().Where(s => s.IdCliente == codigoCliente).OrderBy(s => s.IdSede).Select(s => new { s.IdSede, s.Direccion, s.EsPrincipal }).ToListAsync();
        // Ordered by IdSede, the first branch created gets id "DEF" with EsPrincipal 1. The second
        // gets "S00002" with EsPrincipal 0.
        Assert.Equal([("DEF", "Caracas", (byte)1), ("S00002", "Valencia", (byte)0)], sedes.Select(s => (s.IdSede, s.Direccion, s.EsPrincipal)));
    }
}
