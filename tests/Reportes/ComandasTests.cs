/*
 * Tests kitchen order tickets end to end, and the ESC/POS encoding of plain text. The first test
 * seeds a company, site, item, order area with its printer and template, a sale, an order and one
 * line routed to that area. It then generates the orders, queues the printers and processes the
 * queue. Win32RawPrinter.Carpeta makes each printer's bytes land in a file in a temporary folder,
 * which the test reads back. The second test encodes a two-line TextoPlano and compares every
 * byte.
 */
using System.Globalization;
using System.Text;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Utils;
using PribeBex.Base.Utils.RawPrint;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using EstacionDeTrabajo = PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo.EstacionDeTrabajo;

namespace Backend.Tests.Reportes;

/// <summary>
/// Comandas de cocina (api/restaurant/GuardarCuenta): la plantilla del área de comanda se llena con los renglones
/// de la comanda, se codifica en ESC/POS y los bytes llegan a la impresora (el sustituto del spooler escribe un
/// archivo por impresora).
/// </summary>
[Collection("Ventas")]
public class ComandasTests
{
    public ComandasTests()
    {
        // Invariant culture makes amounts such as 12.50 print with a dot, whatever the machine's
        // culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Code page 437, used for decoding below, is only available in .NET after registering this
        // provider.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    }

    /// <summary>
    /// The [DETALLE] block repeats once for each line of the order. {cpoCANTIDAD,3:0.##}
    /// right-aligns the quantity in three characters with up to two decimals, so 2 prints as "  2".
    /// </summary>
    private const string Plantilla = """
        [N][C]{cpoTITULOCOMANDA}
        {cpoTituloMesa} #{cpoIDCOMANDA}
        [DETALLE]
        {cpoCANTIDAD,3:0.##} {cpoDESCRIPCIONITEM}
          {cpoNOTASCOMANDA}
        [/DETALLE]
        """;

    [Fact]
    public async Task La_comanda_de_una_venta_llega_a_la_impresora_de_su_area_y_queda_impresa()
    {
        // Six GUID characters with no prefix make every code in this test unique.
        string s = BaseDatosPrueba.Codigo("", 6);
        string compania = "C" + s, sede = "S" + s, inventario = "I" + s, item = "IT" + s, area = "A" + s, estacion = "E" + s;
        string impresora = "COCINA-" + s;
        // Each run writes its printer files to its own temporary folder, deleted at the end of the
        // test.
        Win32RawPrinter.Carpeta = Path.Combine(Path.GetTempPath(), "comandas-" + s);

        await using (var sec = BaseDatosPrueba.Sec())
        {
            sec.Companias.Add(new PribeBex.DataContext.Mivonex.EntitiesSecurity.Companias { IdCompania = compania, Descripcion = Encriptor.Encrypt("Restaurante de prueba"), IdMoneda = "USD" });
            sec.CompaniasSede.Add(new PribeBex.DataContext.Mivonex.EntitiesSecurity.CompaniasSede { IdCompania = compania, IdCompaniaSede = sede, Inv = inventario, Descripcion = Encriptor.Encrypt("Principal"), Direccion = Encriptor.Encrypt("Av. Principal"), Telefonos = "0212-5550000" });
            await sec.SaveChangesAsync();
        }

        int idVenta, idComanda;
        await using (var inv = BaseDatosPrueba.Inv())
        {
            inv.Marcas.Add(new Marcas { IdMarca = "M" + s, Descripcion = "Casa" });
            inv.Items.Add(new Items { IdItem = item, Descripcion = "PIZZA MARGARITA", IdMarca = "M" + s, IdDepartamento = "D" + s, Contenido = 1, RotuloContenido = "und" });
            inv.ItemsUnidades.Add(new ItemsUnidades { IdItem = item, IdUnidad = "DEF", Multiplicador = 1 });
            inv.ItemsUnidadesInv.Add(new ItemsUnidadesInv { Inv = inventario, IdItem = item, IdUnidad = "DEF" });
            inv.ItemsUnidadesInvCapas.Add(new ItemsUnidadesInvCapas { Inv = inventario, IdItem = item, IdUnidad = "DEF", ItemCapaCodigo = "DEF" });
            inv.Personal.Add(new Personal { IdPersonal = "P" + s, Nombre = "Mesonero" });
            inv.Clientes.Add(new Clientes { IdCliente = "DEF" + s, Descripcion = "Contado" });
            inv.ClientesSedes.Add(new ClientesSedes { IdCliente = "DEF" + s, IdSede = "DEF", Descripcion = "Principal" });
            inv.EstacionesDeTrabajo.Add(new EstacionesDeTrabajo { IdEstacion = estacion, Nombre = "Caja 1", IdCompania = compania, IdSedeCompania = sede });
            // The area names the printer the ticket goes to, and a template path that ends in the
            // template row's NombreArchivo.
            inv.AreasComanda.Add(new AreasComanda { IdAreaComanda = area, Descripcion = "Cocina", UbicacionImpresora = impresora, UbicacionPlantilla = ExtensionesRestaurant.RUTAPLANTILLAS + "cocina" + s });
            inv.PlantillasImpresion.Add(new PlantillasImpresion
            {
                IdCompania = compania, IdSedeCompania = sede, IdModulo = ExtensionesRestaurant.MODULO_REPORTES, IdReporte = 95, Modo = 0,
                NombreArchivo = "cocina" + s, Activo = true, Fecha = DateTime.Now, PlantillaTexto = Plantilla,
            });
            var venta = new Ventas
            {
                IdCompania = compania, IdSedeCompania = sede, IdCliente = "DEF" + s, IdSede = "DEF", IdUsuario = "P" + s,
                FechaCreacion = DateTime.Now, Vencimiento = DateTime.Now, Mesa = "5", MonedaTransaccion = "USD", GranTotal = 24m,
            };
            inv.Ventas.Add(venta);
            // Saved before the order is created, so venta.IdVenta holds the generated key that the
            // order refers to.
            await inv.SaveChangesAsync();
            var comanda = new Comandas { IdVenta = venta.IdVenta, Estacion = estacion, FechaCreacion = DateTime.Now, NumeroImpresiones = 0 };
            inv.Comandas.Add(comanda);
            // Saved before the line is created, so comanda.IdComanda holds the key the line refers
            // to.
            await inv.SaveChangesAsync();
            var renglon = new MovimientoInventarioA
            {
                IdVenta = venta.IdVenta, IdComanda = comanda.IdComanda, Fecha = DateTime.Now, Valido = 1,
                Inv = inventario, IdItem = item, IdUnidad = "DEF", ItemCapaCodigo = "DEF", IdDeposito = "DEF",
                Cant = 2, PrecioUnitario = 12m, PrecioTotalNeto = 24m, Impuesto = 0m, SumarioNotas = "sin cebolla",
            };
            inv.MovimientoInventarioA.Add(renglon);
            // Saved before the routing row is created, so the line's generated id exists.
            await inv.SaveChangesAsync();
            // Routes the line to the area, which is how it reaches that area's printer.
            inv.MovimientoInventarioAComanderasDestino.Add(new MovimientoInventarioAComanderasDestino { IdMovimientoInventario = renglon.IdMovimientoInventario, IdAreaComanda = area });
            await inv.SaveChangesAsync();
            (idVenta, idComanda) = (venta.IdVenta, comanda.IdComanda);
        }

        await using (var inv = BaseDatosPrueba.Inv())
        await using (var sec = BaseDatosPrueba.Sec())
        {
            var impresoras = await inv.GenerarComandas(sec, idVenta, new EstacionDeTrabajo());
            var cola = new ColaRawPrinter();
            impresoras.ForEach(cola.Agregar);
            // One processed job, matching the single area the line was routed to.
            Assert.Equal(1, cola.Procesar());
        }

        byte[] bytes = await File.ReadAllBytesAsync(Win32RawPrinter.ArchivoImpresora(impresora));
        // The file starts with ESC @ (printer reset) and ESC t 0 (character table 0).
        Assert.Equal([0x1B, (byte)'@', 0x1B, (byte)'t', 0], bytes[..5]);
        // It ends with GS V 1, the paper cut.
        Assert.Equal([0x1D, (byte)'V', 1], bytes[^3..]);
        // Decoded with code page 437, the table the encoder writes text in.
        string texto = Encoding.GetEncoding(437).GetString(bytes);
        Assert.Contains("COMANDA", texto);
        // The title line carries MESA 5 from the sale's Mesa field and the order id, ended by a
        // bare \n.
        Assert.Contains($"MESA 5 #{idComanda}\n", texto);
        // The quantity is padded to three characters, the brand Casa comes before the item
        // description, and the note sits on the indented line below.
        Assert.Contains("  2 Casa PIZZA MARGARITA\n  sin cebolla\n", texto);

        // Una comanda generada cuenta como impresa y no se vuelve a emitir.
        await using var lectura = BaseDatosPrueba.Inv();
        // NumeroImpresiones went from 0 to 1 when the order was generated.
        Assert.Equal(1, (await lectura.Comandas.SingleAsync(c => c.IdComanda == idComanda)).NumeroImpresiones);
        Directory.Delete(Win32RawPrinter.Carpeta, true);
    }

    [Fact]
    public void Un_texto_se_codifica_en_esc_pos_con_negritas_avance_y_corte()
    {
        // On a 32-character line the amount is right-aligned: "Café" (4) + 23 spaces + "12.50" (5)
        // = 32.
        var texto = new TextoPlano { Ancho = 32 }
            .AgregarTexto("TOTAL", PribeBex.Base.Tipos.AlineacionTexto.Izquierda, negrita: true)
            .AgregarEtiquetaMonto("Café", 12.5m);
        var documento = new DocumentoTextoRaw(new EmulacionImpresionEscPos(), new DimensionesPaginaDocumentoTextoRaw { LineasAvanceFinal = 3 });

        Assert.True(documento.Cargar(texto));
        // Cargar returns false for an empty text. The comparison below shows that Datos still
        // holds the bytes of the previous load.
        Assert.False(documento.Cargar(new TextoPlano()));

        // Reset and character table 0, then ESC E 1 turns bold on for TOTAL.
        var esperado = new List<byte> { 0x1B, (byte)'@', 0x1B, (byte)'t', 0, 0x1B, (byte)'E', 1 };
        esperado.AddRange(Encoding.ASCII.GetBytes("TOTAL"));
        // ESC E 0 turns bold off before the line feed.
        esperado.AddRange([0x1B, (byte)'E', 0, 0x0A]);
        // In code page 437 é is a single byte, so this line is 32 bytes.
        esperado.AddRange(Encoding.GetEncoding(437).GetBytes("Café" + new string(' ', 23) + "12.50"));
        // ESC d 3 feeds the three lines set by LineasAvanceFinal, then GS V 1 cuts the paper.
        esperado.AddRange([0x0A, 0x1B, (byte)'d', 3, 0x1D, (byte)'V', 1]);
        Assert.Equal(esperado, documento.Datos);
    }
}
