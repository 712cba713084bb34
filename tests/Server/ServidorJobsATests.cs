/*
 * End-to-end tests that call the running server over HTTP and check the JSON it returns against
 * the seeded data. Most requests are JSON bodies that carry the company and site codes `c` and
 * `s`. Each response is read as a `JsonElement`, and the assertions pick its camelCase properties.
 * Some tests first write rows straight through the inventory context, so the server sees data it
 * did not create. Image tests share `GuardarImagen` and use fresh codes from `CodigoUnico`, so
 * they do not clash with other tests on the same database. The upload test builds its own factory,
 * so its changed upload folder affects no other test.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using SkiaSharp;

namespace Backend.Tests.Server;

/// <summary>
/// Artículos, clientes, botones, imágenes, archivos y solicitudes de artículo por el servidor real, como los pide un usuario: token del servidor de identidad (las acciones
/// anónimas sin él), PIN donde el trabajo lo pide y los datos de la semilla (EMP01/DEF, ITEM01/ITEM02, V12345678, SALON,
/// la parroquia CAT y la cuenta CB01).
/// </summary>
[Collection(ServidorColeccion.Nombre)]
public class ServidorJobsATests(ServidorFixture f)
{
    /// <summary>
    /// Fixed image bytes that serve as the upload payload in several tests. They are later compared
    /// byte-for-byte with what the server returns.
    /// </summary>
    private static readonly byte[] Png = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

    [Fact]
    public async Task InfoItemVentaPorBarcodeTraeElArticuloYSuPrecio()
    {
        var cliente = await f.ClienteConToken();

        // The seeded barcode must resolve to ITEM02 at its list price of 73.
        var info = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/ventas/InfoItemVentaBarcode", new { c = "EMP01", s = "DEF", Contenido = "7590000000028" }));

        var precios = info.GetProperty("listadoPrecios")[0].GetProperty("preciosItem");
        Assert.Equal("ITEM02", precios.GetProperty("itemUnidadInvCapa").GetProperty("codigo").GetString());
        Assert.Equal(73m, precios.GetProperty("precios")[0].GetProperty("precioLeidoEnDb").GetDecimal());
    }

    [Fact]
    public async Task EtiquetaDeBalanzaDeUnArticuloEnvasadoTraeElPrecioDeLaEtiqueta()
    {
        // A packaged-item row whose unit price of 80 differs from the list price of 73. The
        // assertion can then tell a label price from a list price.
        var envasado = new ItemsEnvasados { Fecha = DateTime.Now, RealizadoPor = "DEF", Inv = "INV01", IdItem = "ITEM02", IdDeposito = "DEP01",
            IdUnidad = "UND", ItemCapaCodigo = "DEF", IdLista = "DEF", PrecioUnitario = 80m, Peso = 1m, ClaseI = 1 };
        // `IdItemEnvasado` is read only after `SaveChangesAsync`, so the barcode encodes the key
        // the database gave this row.
        await using (var inv = f.Inv())
        {
            inv.ItemsEnvasados.Add(envasado);
            await inv.SaveChangesAsync();
        }
        // GTIN-13 de la balanza: "00", el número del envasado y el dígito verificador.
        string cuerpo = envasado.IdItemEnvasado.ToString("D12");
        // Weights alternate 1, 3 from the left over the 12 padded digits. For example, id 5 gives
        // "000000000005": the 5 sits at index 11 with weight 3, so `suma` is 15. The check digit
        // is then (10 - 15 % 10) % 10 = 5, and the full code is "0000000000055".
        int suma = cuerpo.Select((c, i) => (c - '0') * (i % 2 == 0 ? 1 : 3)).Sum();
        var cliente = await f.ClienteConToken();

        var info = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/ventas/InfoItemVentaBarcode",
            new { c = "EMP01", s = "DEF", Contenido = cuerpo + (10 - suma % 10) % 10 }));

        // The scanned label must return ITEM02 with 80, not 73, so the price comes from the
        // packaged row.
        var precios = info.GetProperty("listadoPrecios")[0].GetProperty("preciosItem");
        Assert.Equal(("ITEM02", 80m), (precios.GetProperty("itemUnidadInvCapa").GetProperty("codigo").GetString(),
            precios.GetProperty("precios")[0].GetProperty("precioLeidoEnDb").GetDecimal()));
    }

    [Fact]
    public async Task ItemsDeVentasBuscaEnElInventarioDeLaSede()
    {
        var cliente = await f.ClienteConToken();

        var renglones = await ServidorFixture.Contenido(await cliente.GetAsync("/api/ventas/Items?c=EMP01&s=DEF&terminoBusqueda=Refresco"));

        // `Order()` sorts the descriptions, so the check does not depend on server order. Exactly
        // these two rows must match the term.
        Assert.Equal(["COMPO", "ITEM02"], renglones.EnumerateArray().Select(r => r.GetProperty("descripcion").GetString()).Order());
    }

    [Fact]
    public async Task BuscarClientesTraeLosClientesDelTermino()
    {
        var cliente = await f.ClienteConToken();

        var clientes = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/buscar/Clientes", new { c = "EMP01", s = "DEF", TerminoBusqueda = "V-12345678" }));

        // The search term has a dash that the seeded id lacks, yet it must still match that one
        // client. The suggestion text joins the id and the name.
        Assert.Equal(["V12345678: Cliente de contado"], clientes.EnumerateArray().Select(c => c.GetProperty("sugestion").GetString()));
    }

    [Fact]
    public async Task ParroquiasYCuentasBancariasDeLaCompania()
    {
        var cliente = await f.ClienteConToken();

        var parroquias = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/buscarincremental/Parroquias", new { c = "EMP01", s = "DEF", TerminoBusqueda = "Catedral" }));
        var cuentas = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/buscarincremental/CuentasBancos", new { c = "EMP01", s = "DEF", TerminoBusqueda = "banco uno" }));

        // Each search must return exactly one match. Its code sits in a nested `codigo` object.
        Assert.Equal(["CAT"], parroquias.EnumerateArray().Select(p => p.GetProperty("codigo").GetProperty("codigoParroquia").GetString()));
        Assert.Equal(["CB01"], cuentas.EnumerateArray().Select(c => c.GetProperty("codigo").GetProperty("id").GetString()));
    }

    [Fact]
    public async Task ClientePorWhatsAppSinToken()
    {
        // `CrearCliente` sends no token, so this lookup must work anonymously.
        var cliente = await ServidorFixture.Contenido(await f.CrearCliente().GetAsync("/api/clientes/buscar/whatsapp?prefijo=58&numero=4141234567"));

        Assert.Equal("V12345678", cliente.GetProperty("id").GetString());
    }

    [Fact]
    public async Task RifYCorreoDeUnClienteNuevo()
    {
        var cliente = await f.ClienteConToken();

        // El RIF se normaliza con su dígito de control y el del cliente sembrado ya está tomado.
        var rif = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/ventas/clientes/NuevoRifOk", new { c = "EMP01", s = "DEF", Contenido = "V12345678" }));
        var correo = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/ventas/clientes/NuevoEmailOk", new { c = "EMP01", s = "DEF", Contenido = "nuevo@cliente.test" }));

        // The response reuses generic fields: `nombre` carries the normalized RIF and `id` the
        // availability flag.
        Assert.Equal(("V-12345678-1", false), (rif.GetProperty("nombre").GetString(), rif.GetProperty("id").GetBoolean()));
        // An unused email comes back as available.
        Assert.True(correo.GetProperty("id").GetBoolean());
    }

    [Fact]
    public async Task UltimosPreciosActualizadosEsUnaListaVacia()
    {
        var cliente = await f.ClienteConToken();

        var precios = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/ventas/UltimosPreciosActualizados", new { c = "EMP01", s = "DEF" }));

        // With the seed data, the endpoint must return an empty JSON array, not null or an error.
        Assert.Empty(precios.EnumerateArray());
    }

    [Fact]
    public async Task CatalogoDeBotonesSinToken()
    {
        // Anonymous request for the button layout of one inventory and sales area.
        var botonera = await ServidorFixture.Contenido(await f.CrearCliente().GetAsync("/api/ventas/Catalogo/INV01/SALON/0"));

        var botones = botonera.GetProperty("botones").EnumerateArray().ToList();
        // A folder button and an item button must both appear in the same layout.
        Assert.Contains(botones, b => b.GetProperty("tituloBoton").GetString() == "Comidas" && b.GetProperty("esCarpeta").GetBoolean());
        var refresco = botones.Single(b => b.GetProperty("tituloBoton").GetString() == "Refresco").GetProperty("item");
        Assert.True(refresco.GetProperty("precios").GetProperty("tienePrecios").GetBoolean());
    }

    [Fact]
    public async Task ImagenDelRotatorYSuListadoSinToken()
    {
        // The image is stored under origin 703 with a fresh code, so it shows up in the anonymous
        // listing below.
        int id = await GuardarImagen(703, CodigoUnico(), Png);
        var anonimo = f.CrearCliente();

        using var imagen = await anonimo.GetAsync($"/api/ventas/ImagenRotator/{id}");
        Assert.Equal(HttpStatusCode.OK, imagen.StatusCode);
        Assert.Equal("image/png", imagen.Content.Headers.ContentType?.MediaType);
        Assert.Equal(Png, await imagen.Content.ReadAsByteArrayAsync());
        var listado = await ServidorFixture.Contenido(await anonimo.PostAsJsonAsync("/api/ventas/ListadoImagenRotator", new { }));
        Assert.Contains(id, listado.GetProperty("punteros").EnumerateArray().Select(p => p.GetInt32()));
        // Even id 0 must answer with a PNG media type; only the header is checked here.
        using var placeholder = await anonimo.GetAsync("/api/ventas/ImagenItemVenta/0");
        Assert.Equal("image/png", placeholder.Content.Headers.ContentType?.MediaType);
    }

    [Fact]
    public async Task GuardarImagenDelArticuloReemplazaLaDelMismoOrigen()
    {
        string codigo = CodigoUnico();
        // The first save uses three placeholder bytes, so the replacement below can be told apart
        // by its content.
        int id = await GuardarImagen(1, codigo, [1, 2, 3]);

        Assert.True(id > 0);
        // La base de datos da el GlobalId de la imagen nueva.
        await using (var inv = f.Inv())
            Assert.NotEqual(Guid.Empty, (await inv.Imagenes.SingleAsync(i => i.IdImagen == id)).GlobalId);
        // Saving again with the same origin and code must return the same id. The stored bytes are
        // then the new ones.
        Assert.Equal(id, await GuardarImagen(1, codigo, Png));
        using var imagen = await f.CrearCliente().GetAsync($"/api/ventas/ImagenItemVenta/{id}");
        Assert.Equal(Png, await imagen.Content.ReadAsByteArrayAsync());
    }

    [Fact]
    public async Task QuitarFondoDevuelveLaImagenSinFondoYRecortada()
    {
        // Un círculo rojo sobre un fondo casi blanco.
        using var dibujo = new SKBitmap(40, 30);
        using (var lienzo = new SKCanvas(dibujo))
        {
            // The near-white background is what the server must treat as removable. The red
            // circle, of radius 8 and centred at (20,15), is what must survive.
            lienzo.Clear(new SKColor(250, 250, 248));
            lienzo.DrawCircle(20, 15, 8, new SKPaint { Color = SKColors.Red });
        }
        byte[] original = dibujo.Encode(SKEncodedImageFormat.Png, 100).ToArray();
        var cliente = await f.ClienteConToken();

        var imagen = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/imagenes/quitarfondo",
            new { c = "EMP01", s = "DEF", Contenido = new { Contenido = original, Formato = "png" }, FormatoSalida = "png", Recortar = true }));

        byte[] contenido = imagen.GetProperty("contenido").GetBytesFromBase64();
        using var sinFondo = SKBitmap.Decode(contenido);
        Assert.Equal("png", imagen.GetProperty("formato").GetString());
        Assert.NotEqual(original, contenido);
        // The circle spans about 16×16 pixels, so cropping must shrink both sides below 40×30.
        Assert.True(sinFondo.Width < 40 && sinFondo.Height < 30, $"{sinFondo.Width}x{sinFondo.Height}");
        // A transparent corner shows the background was removed, not just cropped away.
        Assert.Equal(0, sinFondo.GetPixel(0, 0).Alpha);
        // The circle is centred in the canvas, so the centre of the cropped image must still fall
        // inside it.
        Assert.Equal(SKColors.Red, sinFondo.GetPixel(sinFondo.Width / 2, sinFondo.Height / 2));
    }

    [Fact]
    public async Task QuitarFondoSinContenidoContestaSinImagen()
    {
        var cliente = await f.ClienteConToken();

        // The body has no `Contenido`. The server must still answer OK, with `respuestaOk` true
        // and `tieneContenido` false.
        using var respuesta = await cliente.PostAsJsonAsync("/api/imagenes/quitarfondo", new { c = "EMP01", s = "DEF", FormatoSalida = "png" });

        var json = await respuesta.Content.ReadFromJsonAsync<JsonElement>();
        // The JSON is the failure message, so any server error text shows in the test output.
        Assert.True(respuesta.StatusCode == HttpStatusCode.OK, json.ToString());
        Assert.True(json.GetProperty("respuestaOk").GetBoolean() && !json.GetProperty("tieneContenido").GetBoolean(), json.ToString());
    }

    [Fact]
    public async Task ArchivoSubidoSeCargaYQuedaComoJpg()
    {
        string carpeta = Directory.CreateTempSubdirectory("torranex-uploads").FullName;
        // `WithWebHostBuilder` overrides `OpcionesSrv:RutaUploads` so uploads land in the temp
        // folder, which the asserts can inspect.
        await using var fabrica = f.Fabrica.WithWebHostBuilder(b => b.UseSetting("OpcionesSrv:RutaUploads", carpeta));
        var cliente = fabrica.CreateClient(new WebApplicationFactoryClientOptions { BaseAddress = new Uri("https://localhost:7001") });
        // A local function builds new content for each send, so the two requests do not share one
        // `HttpContent`. The field name is `filepond`.
        MultipartFormDataContent Archivo() => new() { { new ByteArrayContent(Png) { Headers = { ContentType = new("image/png") } }, "filepond", "foto.png" } };

        // Sin token se rechaza y no se guarda nada.
        using var anonima = await cliente.SendAsync(new HttpRequestMessage(HttpMethod.Post, "/api/archivos") { Content = Archivo() }, HttpCompletionOption.ResponseHeadersRead);
        Assert.Equal(HttpStatusCode.Unauthorized, anonima.StatusCode);
        // The empty folder proves the rejected upload wrote nothing.
        Assert.Empty(Directory.GetFiles(carpeta));

        cliente.DefaultRequestHeaders.Authorization = new("Bearer", await f.ObtenerAccessToken());
        using var subida = await cliente.PostAsync("/api/archivos", Archivo());
        // The body of a successful upload is the id later passed as `load`.
        string id = await subida.Content.ReadAsStringAsync();
        Assert.True(subida.StatusCode == HttpStatusCode.OK, id);

        using var carga = await cliente.GetAsync($"/api/archivos?load={id}");
        Assert.True(carga.StatusCode == HttpStatusCode.OK, await carga.Content.ReadAsStringAsync());
        Assert.Equal(Png, await carga.Content.ReadAsByteArrayAsync());
        // The file is stored as `{id}.jpg` even though PNG bytes were sent, and loading returns
        // those exact bytes.
        Assert.True(File.Exists(Path.Combine(carpeta, $"{id}.jpg")));
        Directory.Delete(carpeta, true);
    }

    [Fact]
    public async Task SolicitudDeArticuloNuevoConPinGuardaLaSolicitudYSuImagen()
    {
        var cliente = await f.ClienteConToken();
        var solicitud = new { Descripcion = "Queso blanco", Marca = "Genérica", Imagen = new { Contenido = new { Contenido = Png, Formato = "png" } } };

        var guardada = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/inventario/items/solicitudregistro", new { c = "EMP01", s = "DEF", p = "11111", Solicitud = solicitud }));
        // Same request with a different PIN. The first PIN must be accepted and this one rejected.
        using var otroPin = await cliente.PostAsJsonAsync("/api/inventario/items/solicitudregistro", new { c = "EMP01", s = "DEF", p = "99999", Solicitud = solicitud });

        // La imagen queda con el número de la solicitud insertada como origen.
        var imagen = guardada.GetProperty("imagen");
        // The attached image is stored under origin 705.
        Assert.Equal(705, imagen.GetProperty("origen").GetInt32());
        Assert.True(imagen.GetProperty("codigoOrigenN").GetInt32() > 0);
        Assert.False((await otroPin.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("respuestaOk").GetBoolean());
    }

    /// <summary>
    /// "P" plus 9 hex characters from a new GUID gives a 10-character code, so repeated runs use
    /// different codes.
    /// </summary>
    private static string CodigoUnico() => "P" + Guid.NewGuid().ToString("N")[..9];

    /// <summary>api/imagenes con el origen dado; devuelve el número de la imagen.</summary>
    private async Task<int> GuardarImagen(int origen, string codigo, byte[] contenido)
    {
        var cliente = await f.ClienteConToken();
        var imagen = new { Origen = origen, CodigoOrigenString = codigo, Contenido = new { Contenido = contenido, Formato = "png" } };
        var respuesta = await ServidorFixture.Contenido(await cliente.PostAsJsonAsync("/api/imagenes", new { c = "EMP01", s = "DEF", Contenido = imagen }));
        // The new or reused image id comes back in the `respuesta` property.
        return respuesta.GetProperty("respuesta").GetInt32();
    }

}
