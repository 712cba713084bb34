/*
 * Tests item search and incremental customer search against rows that each test inserts with
 * unique codes. Item search matches a word in the item's description or in its brand's
 * description, needs every word when given several, and leaves hidden items out. Customer search
 * returns the customer together with its sites, and the WhatsApp lookup finds a number stored with
 * separators. Each test saves through one context and queries through a new one, so results come
 * from the database.
 */
using PribeBex.Base.Fichas.ElementosBusqueda;
using PribeBex.Base.Modelos.Mivonex.Fichas;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Dto.Mivonex.Models.Tipos;

namespace Backend.Tests.Reportes;

/// <summary>
/// Búsqueda de artículos (api/buscar) y búsqueda incremental de clientes (api/buscarincremental): encuentran lo
/// que la prueba inserta, por palabras de la descripción o de la marca, y no los artículos ocultos; el cliente por
/// su número de WhatsApp (api/clientes/buscar/whatsapp).
/// </summary>
public class BusquedaTests
{
    [Fact]
    public async Task Buscar_items_encuentra_por_palabras_y_deja_fuera_los_ocultos()
    {
        // A unique 10-character word, so only this test's rows can match it.
        string palabra = BaseDatosPrueba.Codigo("Z", 10);
        string marca = BaseDatosPrueba.Codigo("M"), otraMarca = BaseDatosPrueba.Codigo("M"), departamento = BaseDatosPrueba.Codigo("D");
        string visible = BaseDatosPrueba.Codigo("I"), otro = BaseDatosPrueba.Codigo("I"), oculto = BaseDatosPrueba.Codigo("I");
        await using (var inv = BaseDatosPrueba.Inv())
        {
            inv.Marcas.Add(new Marcas { IdMarca = marca, Descripcion = $"Marca {palabra}" });
            inv.Departamentos.Add(new Departamentos { IdDepartamento = departamento, Descripcion = "Depto", ClaseDepartamento = "K1" });
            // visible matches through its description, otro only through its brand's description,
            // and oculto through both but is hidden (Oculto = 1).
            inv.Items.AddRange(
                new Items { IdItem = visible, Descripcion = $"Tornillo {palabra} grande", IdMarca = otraMarca, IdDepartamento = departamento },
                new Items { IdItem = otro, Descripcion = "Arandela", IdMarca = marca, IdDepartamento = departamento },
                new Items { IdItem = oculto, Descripcion = $"Tornillo {palabra} viejo", IdMarca = marca, IdDepartamento = departamento, Oculto = 1 });
            inv.Marcas.Add(new Marcas { IdMarca = otraMarca, Descripcion = "Otra" });
            await inv.SaveChangesAsync();
        }

        await using var contexto = BaseDatosPrueba.Inv();
        // Una palabra: en la descripción de uno y en la marca del otro.
        var porPalabra = await Busqueda.BuscarItems(new Paginacion { LimitePagina = 50 }, contexto, palabra);
        // Both sides are sorted, so only the set of codes is checked and not the search's order.
        Assert.Equal(new[] { otro, visible }.Order(), porPalabra.Select(i => i.Codigo).Order());
        var item = porPalabra.Single(i => i.Codigo == visible);
        Assert.Equal((departamento, "K1"), (item.CodigoDepartamento, item.CodigoClase));
        // The suggestion starts with the item code followed by ": ".
        Assert.StartsWith($"{visible}: ", item.Sugestion);

        // Varias palabras: todas deben aparecer.
        Assert.Equal([visible], (await Busqueda.BuscarItems(new Paginacion { LimitePagina = 50 }, contexto, $"grande {palabra}")).Select(i => i.Codigo));
    }

    [Fact]
    public async Task Busqueda_incremental_de_clientes_trae_sus_sedes()
    {
        // A unique name, so the search can find only this test's customer.
        string nombre = BaseDatosPrueba.Codigo("N", 10);
        string cliente = BaseDatosPrueba.Codigo("CL");
        await using (var inv = BaseDatosPrueba.Inv())
        {
            // One customer with two sites, of which only DEF is principal.
            inv.Clientes.Add(new Clientes { IdCliente = cliente, Descripcion = $"Comercial {nombre}", Rif = "J-1", Telefonos = "0212" });
            inv.ClientesSedes.AddRange(
                new ClientesSedes { IdCliente = cliente, IdSede = "DEF", Descripcion = "Principal", EsPrincipal = 1, Direccion = "Caracas" },
                new ClientesSedes { IdCliente = cliente, IdSede = "S2", Descripcion = "Sucursal", Direccion = "Valencia" });
            await inv.SaveChangesAsync();
        }

        await using var contexto = BaseDatosPrueba.Inv();
        var renglones = await BusquedaIncremental.ClienteVenta(contexto, new RequestModelCajaDeBusqueda($"Comercial {nombre}"));

        var renglon = Assert.Single(renglones!);
        // The title is the description with the customer code in parentheses, and the description
        // field carries the code alone.
        Assert.Equal(($"Comercial {nombre} ({cliente})", cliente), (renglon.Titulo, renglon.Descripcion));
        // Sites are sorted by Id, so the check does not depend on the order in which the query
        // returns them.
        Assert.Equal([("DEF", true), ("S2", false)], renglon.Codigo.Sedes.OrderBy(s => s.Id).Select(s => (s.Id, s.EsPrincipal)));
        // A query with one word missing from the description finds nothing, so a partial match is
        // not enough.
        Assert.Empty((await BusquedaIncremental.ClienteVenta(contexto, new RequestModelCajaDeBusqueda($"{nombre} inexistente")))!);
    }

    [Fact]
    public async Task Cliente_por_WhatsApp_se_ubica_aunque_el_numero_guardado_tenga_separadores()
    {
        // Seven random digits, so the stored number changes between runs.
        string cliente = BaseDatosPrueba.Codigo("CL"), digitos = Random.Shared.Next(1000000, 10000000).ToString();
        await using (var inv = BaseDatosPrueba.Inv())
        {
            // Stored with a leading 0, a dash and dots: digits 1234567 become 0412-123.45.67.
            inv.Clientes.Add(new Clientes { IdCliente = cliente, Descripcion = "Cliente WhatsApp", WhatsAppPrefijo = "58",
                WhatsAppNumero = $"0412-{digitos[..3]}.{digitos[3..5]}.{digitos[5..]}" });
            await inv.SaveChangesAsync();
        }

        await using var contexto = BaseDatosPrueba.Inv();
        // The lookup gives the number without the leading 0 or separators, "412" followed by the
        // seven digits, with country code 58.
        var encontrado = await Ubicar.UbicarClientePorWhatsApp(contexto, new NumeroTelefonico { CodigoPais = "58", Cuerpo = "412" + digitos }, "VE");

        // The ?. turns a failed lookup into a plain assertion failure instead of a
        // NullReferenceException.
        Assert.Equal(cliente, encontrado?.Id);
    }
}
