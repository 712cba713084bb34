/*
 * Tests the correlative numbers of documents against a real database: an automatic sequence hands
 * out its stored number and advances the row, a new invoice creates its manual number row and the
 * control-number row, and an existing fiscal document reports its number. Each test creates its
 * own company through the security context. It then works through separate main or inventory
 * contexts, so the assertions read what was actually saved and not entities still tracked by the
 * context that wrote them.
 */
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Documentos;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using CorrelativoBd = PribeBex.DataContext.Mivonex.Entities.Correlativo;

namespace Backend.Tests.Modelos;

/// <summary>
/// Correlativos de documentos: el número siguiente de un correlativo automático o manual, y el número de un
/// documento fiscal ya emitido.
/// </summary>
public class CorrelativoTests
{
    [Fact]
    public async Task Correlativo_automatico_da_el_numero_guardado_y_avanza_el_contador()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        // A fresh company per test keeps its sequence rows apart from those of every other test.
        var compania = await BaseDatosPrueba.CrearCompaniaAsync(sec);
        using (var main = BaseDatosPrueba.Principal())
        {
            // Seeds an automatic sequence (Manual = 0) whose stored number is 7 with prefix P in
            // series DEF, the same series passed to EstablecerNuevosDatos below.
            main.Correlativo.Add(new CorrelativoBd
            {
                IdDocumento = (int)TiposDocumentosCorrelativo.Presupuestos, IdCompania = compania.CodigoCompania,
                IdSedeCompania = compania.CodigoSede, Serie = "DEF", Manual = 0, Correlativo1 = 7, Prefijo = "P"
            });
            await main.SaveChangesAsync();
        }

        // A new context, so the Correlativo reads the seeded row from the database and not from
        // the seeding context's tracker.
        using (var main = BaseDatosPrueba.Principal())
        {
            var correlativo = new Correlativo(main, compania, TiposDocumentosCorrelativo.Presupuestos);
            Assert.False(correlativo.EsManual || correlativo.RequiereControl);
            // Los números pedidos no cuentan en un correlativo automático.
            Assert.True(correlativo.EstablecerNuevosDatos(main, 500, 0, "X", "", "Gracias", "DEF"));
            // The number 7 and the prefix P come from the stored row, while the requested 500 and
            // "X" are ignored; only the footer text is taken from the arguments.
            Assert.Equal((7, "P", "Gracias"), (correlativo.NuevoNumeroDoc, correlativo.NuevoPrefijoDoc, correlativo.NuevoPieDocumento));
            await main.SaveChangesAsync();

            // Second call in the same context: 7 was already handed out, so this one gets 8.
            Assert.True(correlativo.EstablecerNuevosDatos(main, 0, 0, "", "", null, "DEF"));
            Assert.Equal(8, correlativo.NuevoNumeroDoc);
            await main.SaveChangesAsync();
        }

        using var otro = BaseDatosPrueba.Principal();
        // Read through a third context: after numbers 7 and 8 were handed out, the stored counter
        // holds 9.
        var fila = await otro.Correlativo.SingleAsync(c => c.IdCompania == compania.CodigoCompania && c.IdDocumento == (int)TiposDocumentosCorrelativo.Presupuestos);
        Assert.Equal(9, fila.Correlativo1);
    }

    [Fact]
    public async Task Factura_nueva_crea_su_correlativo_manual_y_el_de_control()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        var compania = await BaseDatosPrueba.CrearCompaniaAsync(sec);
        using var main = BaseDatosPrueba.Principal();

        // No sequence row exists yet for this new company; the invoice sequence still loads as
        // manual and needing a control number, with both numbers at 1.
        var correlativo = new Correlativo(main, compania, TiposDocumentosCorrelativo.Facturas);
        Assert.True(correlativo.CargadoOk && correlativo.RequiereControl && correlativo.EsManual);
        Assert.Equal((1, 1), (correlativo.CampoNumeroDoc, correlativo.CampoNumeroControl));

        // For a manual sequence the requested values are taken as given: document 41 with prefix
        // A, and control 900 with prefix 00-.
        Assert.True(correlativo.EstablecerNuevosDatos(main, 41, 900, "A", "00-", null, "DEF"));
        Assert.Equal((41, 900, "A", "00-"), (correlativo.NuevoNumeroDoc, correlativo.NuevoNumeroControl, correlativo.NuevoPrefijoDoc, correlativo.NuevoPrefijoControl));
        await main.SaveChangesAsync();

        // AsNoTracking reads the rows as saved; null counters are compared as 0 below.
        var filas = await main.Correlativo.AsNoTracking().Where(c => c.IdCompania == compania.CodigoCompania).OrderBy(c => c.IdDocumento).ToListAsync();
        // Two rows now exist: the invoice sequence at 42 and the fiscal control sequence at 901,
        // each one past the number just used.
        Assert.Equal([((int)TiposDocumentosCorrelativo.Facturas, 42), ((int)TiposDocumentosControl.ControlNumeroFacturaFiscal, 901)],
            filas.Select(f => (f.IdDocumento, f.Correlativo1 ?? 0)));
    }

    [Fact]
    public async Task Documento_fiscal_existente_da_su_numero_y_no_hay_reverso()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        var compania = await BaseDatosPrueba.CrearCompaniaAsync(sec);
        using var inv = BaseDatosPrueba.Inventario();
        var venta = await BaseDatosPrueba.CrearVentaAsync(inv, compania, granTotal: 116m);
        // An invoice already issued for the sale: number 123 with prefix A, control 900 with
        // prefix 00-.
        inv.Documentos.Add(new Documentos
        {
            IdVenta = venta, Tipo = (int)TiposDocumentosCorrelativo.Facturas, Numero = 123, PrefijoNumero = "A",
            NumeroControl = 900, PrefijoNumeroControl = "00-", Fecha = DateTime.Now, PeriodoLibro = DateTime.Today, Serie = "DEF"
        });
        await inv.SaveChangesAsync();

        var existente = await DocumentoFiscal.FuncionContexto_TieneDocumentoFiscal(inv, venta, reverso: false);
        Assert.NotNull(existente);
        // The number string is the prefix followed by the number padded to eight digits: "A" +
        // "00000123".
        Assert.Equal(("A00000123", TiposDocumentosCorrelativo.Facturas), (existente.NumeroDocumento.NumeroString, existente.Tipo));
        Assert.Equal("Factura: A00000123", existente.ToString());
        // Asking for the reversal document of the same sale gives null, since only the invoice was
        // stored.
        Assert.Null(await DocumentoFiscal.FuncionContexto_TieneDocumentoFiscal(inv, venta, reverso: true));

        using var main = BaseDatosPrueba.Principal();
        // With crearSiNoExiste false and the invoice already stored, the document is not new and
        // its numbers come from the existing row.
        var documento = new DocumentoCorrelativo(main, compania, venta, TiposDocumentosCorrelativo.Facturas, crearSiNoExiste: false);
        Assert.False(documento.EsNuevo);
        Assert.Equal((123, "A", 900), (documento.NumeroDocumento, documento.PrefijoNumero, documento.NumeroControl));
    }
}
