/*
 * End-to-end tests that call the in-process server over HTTPS with a bearer token from the
 * identity server. They share one ServidorFixture through its collection, so every test works on
 * the same database and seed. Most tests post JSON with company and site (c, s), a PIN (p) or a
 * Contenido. ServidorFixture.Contenido then asserts status 200 and respuestaOk and returns the
 * content. The tests check that JSON, or read the written rows through a fresh inventory context
 * from the fixture. Renglon builds the request line shape and Ids extracts line ids. Because the
 * cart persists across tests, a new line is found by its id rather than by counting lines.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace Backend.Tests.Server;

/// <summary>
/// Carrito B2B, cuentas abiertas, toma física, informes, pedidos activos y api/test por el servidor real, como los pide un usuario: token del servidor de identidad, PIN
/// donde el trabajo lo pide y los datos de la semilla (EMP01/DEF, ITEM01/ITEM02, SALON, la toma física abierta).
/// </summary>
[Collection(ServidorColeccion.Nombre)]
public class ServidorJobsBTests(ServidorFixture f)
{
    /// <summary>
    /// The PIN the tests send where a job asks for one; a test sending a different PIN expects
    /// respuestaOk false.
    /// </summary>
    private const string Pin = "12345";

    [Fact]
    public async Task CarritoB2bAgregaMuestraYQuitaUnRenglon()
    {
        var cliente = await f.ClienteConToken();

        // Adding a line returns the whole cart, which may still hold lines left by other tests.
        // The line with the largest id is taken as the one just added.
        var agregado = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/ventas/carrito/b2b/items", new { c = "EMP01", s = "DEF", Contenido = Renglon("ITEM02", 3) }));
        var renglon = agregado.GetProperty("renglones").EnumerateArray().MaxBy(r => r.GetProperty("id").GetInt32());
        Assert.Equal(("ITEM02", 3m), (renglon.GetProperty("clave").GetProperty("codigo").GetString(), renglon.GetProperty("cant").GetDecimal()));
        int id = renglon.GetProperty("id").GetInt32();
        // A GET by company and site returns the same cart, with the new line among its lines.
        Assert.Contains(Ids(await ServidorFixture.Contenido(await cliente.GetAsync("/api/ventas/carrito/b2b/items/EMP01/DEF"))), i => i == id);

        // Deleting by line id returns the updated cart, which must no longer hold that line.
        var quitado = await ServidorFixture.Contenido(await cliente.DeleteAsync($"/api/ventas/carrito/b2b/items/EMP01/DEF/{id}"));
        Assert.DoesNotContain(Ids(quitado), i => i == id);
    }

    [Fact]
    public async Task FinalizarElCarritoB2bMarcaElPedidoWeb()
    {
        var cliente = await f.ClienteConToken();
        // The cart is parsed into a mutable JsonNode so a site can be selected before the whole
        // cart is sent back as the Cuenta to finalize.
        var carrito = JsonNode.Parse((await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/ventas/carrito/b2b/items",
            new { c = "EMP01", s = "DEF", Contenido = Renglon("ITEM01", 1) }))).GetRawText())!;
        carrito["cliente"]!["sedes"]![0]!["seleccionada"] = true;
        int idVenta = (int)carrito["idVenta"]!;

        // The raw response is read here instead of going through Contenido; only respuestaOk is
        // checked, and the JSON is shown on failure.
        using var respuesta = await cliente.PostAsJsonAsync("/api/ventas/carrito/b2b", new { c = "EMP01", s = "DEF", Cuenta = carrito });
        var json = await respuesta.Content.ReadFromJsonAsync<JsonElement>();
        Assert.True(json.GetProperty("respuestaOk").GetBoolean(), json.ToString());

        await using var inv = f.Inv();
        // Finalizing must mark the sale's web order row as finished, with a date.
        var pedido = await inv.VentasPedidosWeb.SingleAsync(p => p.IdVenta == idVenta);
        Assert.True(pedido.Finalizado && pedido.FinalizadoFecha != null);
    }

    [Fact]
    public async Task CuentasAbiertasDaElPlanoDeMesasConPinYLoNiegaConOtroPin()
    {
        var cliente = await f.ClienteConToken();

        // The plan must include the seeded SALON area and table M01.
        var plano = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/restaurant/CuentasAbiertas", new { p = Pin, PuntoDeVenta = false }));
        Assert.Contains(plano.GetProperty("ambientes").EnumerateArray(), a => a.GetProperty("codigo").GetString() == "SALON");
        Assert.Contains(plano.GetProperty("mesas").EnumerateArray(), m => m.GetProperty("codigoMesa").GetString() == "M01");

        // A different PIN gets an answer with respuestaOk false; the status code is not checked.
        using var otroPin = await cliente.PostAsJsonAsync("/api/restaurant/CuentasAbiertas", new { p = "00000", PuntoDeVenta = false });
        Assert.False((await otroPin.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("respuestaOk").GetBoolean());
    }

    [Fact]
    public async Task GuardarCuentaEmiteLaComandaDeCocinaYLaProforma()
    {
        var cliente = await f.ClienteConToken();
        // CrearNuevo opens a new account on table M02 in SALON. The answer carries the account and
        // the button sets.
        var abierta = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/restaurant/CuentasAbiertas", new { p = Pin, Ambiente = "SALON", Mesa = "M02", CrearNuevo = true }));
        var cuenta = JsonNode.Parse(abierta.GetProperty("cuentas")[0].GetRawText())!;
        // The first button set's button for ITEM01 is attached to the new line under Boton.
        var boton = abierta.GetProperty("botoneras")[0].GetProperty("botones").EnumerateArray()
            .First(b => b.TryGetProperty("item", out var i) && i.TryGetProperty("idItem", out var c) && c.GetString() == "ITEM01");
        var renglon = JsonSerializer.SerializeToNode(Renglon("ITEM01", 2))!;
        renglon["Boton"] = JsonNode.Parse(boton.GetRawText());
        cuenta["renglones"] = new JsonArray(renglon);
        // Even with solicitarProforma set to 0, the answer is expected to carry the last generated
        // proforma.
        cuenta["solicitarProforma"] = 0;

        var guardada = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/restaurant/GuardarCuenta", new { p = Pin, Cuenta = cuenta }));

        var lineas = guardada.GetProperty("ultimaProformaGenerada").GetProperty("lineas").EnumerateArray().Select(l => l.GetProperty("texto").GetString()!).ToList();
        Assert.Contains(lineas, l => l.Contains("PRE CUENTA"));
        // El renglón lleva la descripción del artículo con su contenido neto (1 und en la semilla: solo "und").
        Assert.Contains(lineas, l => l.Contains("Hamburguesa clásica und") && !l.Contains("und 0"));
        await using var inv = f.Inv();
        // The account id in the JSON is the sale's GlobalId, which is how the stored sale is
        // found.
        var globalId = Guid.Parse((string)cuenta["id"]!);
        var venta = await inv.Ventas.SingleAsync(v => v.GlobalId == globalId);
        // La comanda de la cocina (plantilla y área de la semilla) se generó y se envió a la impresora.
        Assert.Equal(1, (await inv.Comandas.SingleAsync(c => c.IdVenta == venta.IdVenta)).NumeroImpresiones);
    }

    [Fact]
    public async Task TomaFisicaGuardaLaCantidadContadaDelRenglonAbierto()
    {
        var cliente = await f.ClienteConToken();
        // With only the PIN, the current count returns its detail lines, and the first one is
        // edited.
        var toma = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/inventario/tomafisica/actual", new { p = Pin }));
        var conteo = JsonNode.Parse(toma.GetProperty("detalles")[0].GetRawText())!;
        // A random count from 1 to 999 keeps a value left by an earlier test or run from passing
        // by chance.
        int cantidad = Random.Shared.Next(1, 1000);
        conteo["cantidadContada"] = cantidad;

        // Posting ConteoActualizar saves the line and returns the reloaded count.
        var recargada = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/inventario/tomafisica/actual", new { p = Pin, ConteoActualizar = conteo }));

        Assert.Equal(cantidad, recargada.GetProperty("detalles")[0].GetProperty("cantidadContada").GetInt32());
        await using var inv = f.Inv();
        var guardado = await inv.AjusteInventarioRenglones.SingleAsync(r => r.Id == (int)conteo["codigoRegistro"]!);
        // The stored quantity equals the count, and the difference is the count minus the previous
        // quantity (500 counted over 480 gives 20). The line must also be valid.
        Assert.Equal(((decimal)cantidad, cantidad - guardado.CantAnterior, (byte)1), (guardado.Cant, guardado.DiferenciaAjuste, guardado.Valido));
    }

    [Fact]
    public async Task VentasPuntoSumaLasVentasRealizadasDelRangoPorSede()
    {
        // An old date keeps the report down to the sale inserted here, which the single-row
        // assertion relies on.
        var dia = new DateTime(2001, 2, 3);
        await using (var inv = f.Inv())
        {
            inv.Ventas.Add(new Ventas { IdCompania = "EMP01", IdSedeCompania = "DEF", IdCliente = "DEF", IdSede = "DEF", IdUsuario = "VEN01", MonedaTransaccion = "VES",
                FechaCreacion = dia, Vencimiento = dia, FechaValidacion = dia.AddHours(10), VentaRealizada = 1, SubTotal = 100m, Neto = 100m, Impuestos = 16m, GranTotal = 116m });
            await inv.SaveChangesAsync();
        }
        var cliente = await f.ClienteConToken();

        // Desde and Hasta are the same day, and the sale validated at 10:00 that day is included.
        var reporte = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/informes/VentasPunto", new { c = "EMP01", s = "DEF", Contenido = new { Desde = dia, Hasta = dia } }));

        var punto = Assert.Single(reporte.GetProperty("contenido").GetProperty("ventasPorPunto").EnumerateArray());
        // totalGeneral is the GranTotal of 116 (100 net plus 16 tax) for site DEF.
        Assert.Equal(("DEF", 116m), (punto.GetProperty("codigoSede").GetString(), punto.GetProperty("totalGeneral").GetDecimal()));
    }

    [Fact]
    public async Task PedidosActivosListaElCarritoComoPedidoWebSinFinalizar()
    {
        var cliente = await f.ClienteConToken();
        // The sale id of the cart that receives this line is looked for below among the pending
        // web orders.
        var carrito = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/ventas/carrito/b2b/items", new { c = "EMP01", s = "DEF", Contenido = Renglon("ITEM02", 1) }));
        int idVenta = carrito.GetProperty("idVenta").GetInt32();

        // The range is today, the day the line was just added.
        var tablero = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/informes/PedidosActivos",
            new { c = "EMP01", s = "DEF", Contenido = new { Desde = DateTime.Today, Hasta = DateTime.Today }, CodigoMoneda = "VES" }));

        Assert.Equal("VEN01", tablero.GetProperty("vendedor").GetProperty("id").GetString());
        var orden = tablero.GetProperty("ordenesWebPendientes").EnumerateArray().Single(o => o.GetProperty("id").GetInt32() == idVenta);
        // The cart must appear as a web order that is neither finished nor voided.
        Assert.False(orden.GetProperty("datosPedidoWeb").GetProperty("finalizado").GetProperty("activo").GetBoolean());
        Assert.False(orden.GetProperty("anulado").GetProperty("activo").GetBoolean());
    }

    [Fact]
    public async Task ApiTestBuscaElArticuloCompoConLaClaveDeApi()
    {
        // Without a token, cookies or X-Api-Key header, the endpoint must answer 401.
        var cliente = f.CrearCliente(manejarCookies: false);
        using (var sinClave = await cliente.GetAsync("/api/test"))
            Assert.Equal(HttpStatusCode.Unauthorized, sinClave.StatusCode);

        // The key is read from the running server's own configuration.
        cliente.DefaultRequestHeaders.Add("X-Api-Key", f.Fabrica.Services.GetRequiredService<IConfiguration>()["ApiKey"]);
        var item = await ServidorFixture.Contenido(await cliente.GetAsync("/api/test"));

        Assert.True(item.GetProperty("cargadoOk").GetBoolean(), item.ToString());
    }

    /// <summary>
    /// Line shape for requests: item code with unit UND, layer DEF, inventory INV01, price list
    /// PVP, and warehouse DEP01.
    /// </summary>
    private static object Renglon(string item, decimal cantidad) => new
    {
        Clave = new { Codigo = item, Unidad = "UND", Capa = "DEF", Inventario = "INV01", ListaDePrecios = "PVP" },
        Cant = cantidad,
        IdDeposito = "DEP01",
    };

    /// <summary>
    /// Ids of every line in a cart or account JSON.
    /// </summary>
    private static IEnumerable<int> Ids(JsonElement cuenta) => cuenta.GetProperty("renglones").EnumerateArray().Select(r => r.GetProperty("id").GetInt32());

}
