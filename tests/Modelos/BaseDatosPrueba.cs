using System.Security.Claims;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Utils;
using PribeBex.DataContext.Mivonex;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Inv = PribeBex.DataContext.Mivonex.EntitiesInv;
using Sec = PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace Backend.Tests.Modelos;

/// <summary>
/// Contextos sobre la base de datos preparada (stubs/db/preparar-db.sh) y datos propios de cada prueba, con
/// códigos nuevos en cada llamada.
/// </summary>
internal static class BaseDatosPrueba
{
    // La de stubs/db/preparar-db.sh; las fábricas de PribeBex.DataContext.Mivonex (Helpers.MigrarCadenaConexionAdo) solo toman el nombre de la
    // base de "Initial Catalog".
    public static readonly string CadenaConexion = (Environment.GetEnvironmentVariable("MIVONEX_CONEXION") is { Length: > 0 } cadena
        ? cadena : "Server=localhost;Database=mivonex;User ID=postgres;Password=postgres").Replace("Database=", "Initial Catalog=");

    public static MivonexSecurityContext Seguridad() => new MivonexSecurityContextFactory().GetContextDesdeCadenaAdo(CadenaConexion);

    public static MivonexInvContext Inventario() => new MivonexInvContextFactory().GetContextDesdeCadenaAdo(CadenaConexion);

    public static MivonexContext Principal() => new MivonexContextFactory().GetContextDesdeCadenaAdo(CadenaConexion);

    /// <summary>
    /// Código nuevo de hasta <paramref name="largo"/> caracteres que empieza por <paramref name="prefijo"/>.
    /// </summary>
    public static string Codigo(string prefijo, int largo = 10) => (prefijo + Guid.NewGuid().ToString("N"))[..largo].ToUpperInvariant();

    /// <summary>
    /// Una moneda con sus cuatro factores (oficial, PVP, pagos en moneda local y en moneda extranjera).
    /// </summary>
    public static async Task<string> CrearMonedaAsync(MivonexSecurityContext sec, decimal oficial = 1m, decimal pvp = 1m, decimal pagos = 1m, decimal pagosExt = 1m)
    {
        var codigo = Codigo("M", 6);
        sec.Monedas.Add(new Sec.Monedas
        {
            IdMoneda = codigo, Simbolo = "$" + codigo[1..3], FactorConversion = oficial, FactorConversionAlternativo = pvp,
            FactorConversionMercadoActual = pagos, FactorConversionMercadoActual2 = pagosExt, FactorConversionMercadoFecha = DateTime.Today
        });
        await sec.SaveChangesAsync();
        return codigo;
    }

    /// <summary>
    /// Compañía venezolana con una sede, su inventario y su moneda local; nombres y RIF cifrados como los guarda el sistema.
    /// </summary>
    public static async Task<Compania> CrearCompaniaAsync(MivonexSecurityContext sec, string? moneda = null, bool tasaPropia = false)
    {
        if (!await sec.InstanciaDb.AnyAsync())
        {
            sec.InstanciaDb.Add(new Sec.InstanciaDb { InstanciaDb1 = Guid.NewGuid() });
        }
        moneda ??= await CrearMonedaAsync(sec);
        string compania = Codigo("C"), sede = compania + ".P", inventario = Codigo("I");
        sec.Inventarios.Add(new Sec.Inventarios { IdInventario = inventario, Descripcion = "Inventario " + inventario, Creado = DateTime.Now });
        sec.Companias.Add(new Sec.Companias
        {
            IdCompania = compania, IdPais = "VE", IdMoneda = moneda,
            Descripcion = Encriptor.Encrypt("Compañía " + compania), NombreComercial = Encriptor.Encrypt("Tienda " + compania),
            Rif = Encriptor.Encrypt("J-12345678-9"), Email = Encriptor.Encrypt("admin@" + compania.ToLowerInvariant() + ".com"),
            Direccion = Encriptor.Encrypt("Av. Principal")
        });
        sec.CompaniasSede.Add(new Sec.CompaniasSede
        {
            IdCompania = compania, IdCompaniaSede = sede, Inv = inventario, IdPais = "VE",
            Descripcion = Encriptor.Encrypt("Sede " + sede), Direccion = Encriptor.Encrypt("Av. Principal"), Telefonos = "",
            SepararFactorDeCambioMonedaExtranjera = tasaPropia
        });
        await sec.SaveChangesAsync();
        return await Compania.GetCompania(sec, compania, sede);
    }

    /// <summary>
    /// Un usuario nuevo con correo, autenticado como lo hace el servidor con su token.
    /// </summary>
    public static async Task<UsuarioDbMivonex> UsuarioAutenticadoAsync(MivonexSecurityContext sec)
    {
        var login = Codigo("U");
        var email = login.ToLowerInvariant() + "@pruebas.com";
        sec.Usuarios.Add(new Sec.Usuarios { IdUsuario = login, Descripcion = "Usuario " + login, Email = email });
        await sec.SaveChangesAsync();
        var usuario = new UsuarioDbMivonex();
        Assert.True(await usuario.AutenticarUsuarioWebAsync(sec, new ClaimsIdentity([new Claim("email", email)], "Bearer")));
        return usuario;
    }

    /// <summary>
    /// Un usuario nuevo cuyo vendedor es un empleado nuevo, autenticado con su token.
    /// </summary>
    public static async Task<UsuarioDbMivonex> VendedorAutenticadoAsync(MivonexSecurityContext sec, MivonexInvContext inv)
    {
        var vendedor = Codigo("V");
        inv.Personal.Add(new Inv.Personal { IdPersonal = vendedor, Nombre = "Vendedor " + vendedor });
        await inv.SaveChangesAsync();
        var usuario = await UsuarioAutenticadoAsync(sec);
        var registro = await sec.Usuarios.FindAsync(usuario.Login);
        registro!.AsignarVendedor = vendedor;
        await sec.SaveChangesAsync();
        Assert.True(await usuario.AutenticarUsuarioWebAsync(sec, new ClaimsIdentity([new Claim("email", registro.Email!)], "Bearer")));
        return usuario;
    }

    /// <summary>
    /// Los registros "DEF" con los que empieza toda venta: el cliente (consumidor final), su sede y el empleado (vendedor
    /// o mesero de quien no tiene uno asignado).
    /// </summary>
    public static async Task AsegurarRegistrosDefAsync(MivonexInvContext inv)
    {
        // Varias pruebas pueden crearlos a la vez: el segundo INSERT no hace nada.
        await inv.Database.ExecuteSqlInterpolatedAsync($"INSERT INTO clientes (idcliente, descripcion, activo) VALUES ({"DEF"}, {"CONSUMIDOR FINAL"}, 1) ON CONFLICT DO NOTHING");
        await inv.Database.ExecuteSqlInterpolatedAsync($"INSERT INTO clientessedes (idcliente, idsede, descripcion, activo, esprincipal) VALUES ({"DEF"}, {"DEF"}, {"SEDE PRINCIPAL"}, 1, 1) ON CONFLICT DO NOTHING");
        await inv.Database.ExecuteSqlInterpolatedAsync($"INSERT INTO personal (idpersonal, nombre) VALUES ({"DEF"}, {"DEF"}) ON CONFLICT DO NOTHING");
    }

    /// <summary>
    /// Un artículo nuevo en el inventario INV01 de la semilla (unidad UND, capa DEF, depósito DEP01) con su precio
    /// fijo en moneda local en una lista de precios propia que lleva su mismo código y se muestra en el hablador;
    /// <paramref name="exento"/> lo deja exento de IVA, si no es de tasa general.
    /// </summary>
    public static async Task<string> CrearItemAsync(MivonexInvContext inv, decimal precio, bool exento = false, decimal existencia = 10m)
    {
        var item = Codigo("IT");
        var ahora = DateTime.Now;
        inv.Items.Add(new Inv.Items { IdItem = item, Descripcion = "Artículo " + item, IdDepartamento = "COM", IdMarca = "GEN", Activo = 1, Inventariar = 1,
            ClaseI = 1, Exento = (byte)(exento ? 1 : 0), FechaCreacion = ahora });
        inv.ItemsUnidades.Add(new Inv.ItemsUnidades { IdItem = item, IdUnidad = "UND", EsPrincipal = 1, Multiplicador = 1 });
        inv.ItemsUnidadesInv.Add(new Inv.ItemsUnidadesInv { Inv = "INV01", IdItem = item, IdUnidad = "UND", CostoActual = precio / 2, DisponibleVenta = 1, MonedaTransaccion = "VES" });
        inv.ItemsUnidadesInvCapas.Add(new Inv.ItemsUnidadesInvCapas { Inv = "INV01", IdItem = item, IdUnidad = "UND", ItemCapaCodigo = "DEF", CostoActual = precio / 2,
            CapaFecha = ahora, InicioKardex = ahora, CostoMoneda = "VES", CostoTasaDeCambio = 1, MonedaTransaccion = "VES" });
        inv.Cantidades.Add(new Inv.Cantidades { Inv = "INV01", IdDeposito = "DEP01", IdItem = item, IdUnidad = "UND", ItemCapaCodigo = "DEF", Cantidad = existencia, FechaAjuste = ahora });
        inv.ListaDePrecios.Add(new Inv.ListaDePrecios { IdLista = item, Descripcion = "Lista " + item, PrecisionDec = 2, VigenteSiempre = 1, MostrarEnHablador = 1 });
        inv.Precios.Add(new Inv.Precios { Inv = "INV01", IdLista = item, IdItem = item, IdUnidad = "UND", ItemCapaCodigo = "DEF", Precio = precio, Fijo = 1,
            Exento = (byte)(exento ? 1 : 0), MonedaTransaccion = "VES", FechaAjuste = ahora });
        await inv.SaveChangesAsync();
        return item;
    }

    /// <summary>
    /// Renglón de cuenta de un artículo de <see cref="CrearItemAsync"/>, en su lista de precios.
    /// </summary>
    public static RenglonCuenta Renglon(string item, decimal cantidad, ConfiguracionHablador? hablador = null) => new()
    {
        Clave = new ItemUnidadInvCapaLista { Codigo = item, Unidad = "UND", Capa = "DEF", Inventario = "INV01", ListaDePrecios = item },
        Cant = cantidad, IdDeposito = "DEP01", ItemDescripcion = "Artículo " + item, ConfiguracionHablador = hablador ?? new ConfiguracionHablador()
    };

    /// <summary>
    /// Una venta en borrador de la compañía, como la empieza FactoryInv.NuevoVentas, con el total dado.
    /// </summary>
    public static async Task<int> CrearVentaAsync(MivonexInvContext inv, Compania compania, decimal granTotal)
    {
        var venta = inv.NuevoVentas(compania.CodigoCompania, compania.CodigoSede, compania.CodigoInventario, "DEF", compania.CodigoMoneda);
        venta.GranTotal = granTotal;
        inv.Ventas.Add(venta);
        await inv.SaveChangesAsync();
        return venta.IdVenta;
    }
}
