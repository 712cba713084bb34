/*
 * Tests saving the counted quantity of a line of an open stock check. The stock before the count,
 * the counted quantity and their difference are written to the adjustment line. A save that
 * carries an outdated row version is refused. The version read after the insert travels in a
 * SemaforoConcurrencia, whose HuboError flag reports the refusal.
 */
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

namespace Backend.Tests.Modelos;

/// <summary>
/// Toma física: guardar la cantidad contada de un renglón del chequeo abierto, con su control de versión.
/// </summary>
public class TomaInventarioTests
{
    [Fact]
    public async Task Guarda_la_cantidad_contada_y_la_diferencia_y_rechaza_una_version_vieja()
    {
        using var inv = BaseDatosPrueba.Inventario();
        // The item starts with a stock of 10, the quantity the count is compared against.
        var item = await BaseDatosPrueba.CrearItemAsync(inv, 20m, existencia: 10m);
        // EsChequeo = true makes this adjustment a stock check, whose lines receive counted
        // quantities.
        var ajuste = new AjusteInventario { EsChequeo = true, Fecha = DateTime.Now, IdCompania = "EMP01", IdSedeCompania = "DEF", Inv = "INV01", MonedaTransaccion = "VES" };
        inv.AjusteInventario.Add(ajuste);
        await inv.SaveChangesAsync();
        var renglon = new AjusteInventarioRenglones { IdAjuste = ajuste.IdAjuste, Inv = "INV01", IdItem = item, IdUnidad = "UND", ItemCapaCodigo = "DEF", IdDeposito = "DEP01", Fecha = DateTime.Now };
        inv.AjusteInventarioRenglones.Add(renglon);
        await inv.SaveChangesAsync();
        // The row version (Rwws) as stored after the insert; the count must carry it to be
        // accepted.
        var version = (await inv.AjusteInventarioRenglones.AsNoTracking().SingleAsync(r => r.Id == renglon.Id)).Rwws;

        var conteo = new InfoItemTomaInventarioDetalles { CodigoRegistro = renglon.Id, CantidadContada = 8, SemaforoConcurrencia = new SemaforoConcurrencia(version) };
        var toma = await InventarioFactory.ObtenerTomaInventarioActualAsync(inv, conteo);
        Assert.NotEmpty(toma.Detalles);

        using var otro = BaseDatosPrueba.Inventario();
        // Read through another context to see what reached the database.
        var guardado = await otro.AjusteInventarioRenglones.AsNoTracking().SingleAsync(r => r.Id == renglon.Id);
        // Contados 8 contra 10 en existencia.
        Assert.Equal((10m, 8m, -2m, (byte)1), (guardado.CantAnterior, guardado.Cant, guardado.DiferenciaAjuste, guardado.Valido));

        // Con la versión leída antes de ese cambio no se guarda.
        var viejo = new InfoItemTomaInventarioDetalles { CodigoRegistro = renglon.Id, CantidadContada = 3, SemaforoConcurrencia = new SemaforoConcurrencia(version) };
        // The first save changed the row version, so this request, still holding the old one, is
        // refused.
        await InventarioFactory.ObtenerTomaInventarioActualAsync(otro, viejo);
        Assert.True(viejo.SemaforoConcurrencia.HuboError);
        using var tercero = BaseDatosPrueba.Inventario();
        // A third context shows the stored count is still 8, not the 3 of the refused request.
        Assert.Equal(8m, (await tercero.AjusteInventarioRenglones.AsNoTracking().SingleAsync(r => r.Id == renglon.Id)).Cant);
    }
}
