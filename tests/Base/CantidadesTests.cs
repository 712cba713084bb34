/*
 * Checks which quantity modes accept fractional amounts (both scale modes and Decimales do,
 * Enteros does not) and that RenglonVentaResumen.Acumular adds a row's quantities into a running
 * total.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

namespace Backend.Tests.Base;

/// <summary>
/// Cantidades: qué modalidades de cantidad admiten decimales y la suma de las cantidades de los renglones de un resumen de ventas.
/// </summary>
public class CantidadesTests
{
    [Fact]
    public void Las_balanzas_y_los_decimales_admiten_fracciones_y_las_piezas_no()
    {
        Assert.True(Extensiones.ItemPermiteDecimales(ModalidadCantidadItem.BalanzaKg));
        Assert.True(Extensiones.ItemPermiteDecimales(ModalidadCantidadItem.BalanzaLibras));
        Assert.True(Extensiones.ItemPermiteDecimales(ModalidadCantidadItem.Decimales));
        Assert.False(Extensiones.ItemPermiteDecimales(ModalidadCantidadItem.Enteros));
    }

    [Fact]
    public void Acumular_suma_todas_las_cantidades_del_renglon()
    {
        // Starts from an empty total, so after two calls each quantity must be twice the row's
        // own.
        var total = new RenglonVentaResumen();
        var renglon = new RenglonVentaResumen
        {
            Operaciones = 1,
            Cantidades = new Cantidades { Piezas = 2, Kilos = 1.5m, Fraccionado = 0.25m, MetrosCuadrados = 3, MetrosCubicos = 0.5m, Pies = 4 }
        };

        // The same row is accumulated twice, so Piezas 2 becomes 4, Kilos 1.5 becomes 3 and
        // Fraccionado 0.25 becomes 0.5.
        RenglonVentaResumen.Acumular(total, renglon);
        RenglonVentaResumen.Acumular(total, renglon);

        var c = total.Cantidades;
        Assert.Equal((4m, 3m, 0.5m, 6m, 1m, 8m), (c.Piezas, c.Kilos, c.Fraccionado, c.MetrosCuadrados, c.MetrosCubicos, c.Pies));
        Assert.Equal(6, c.NumeroRenglones);
    }
}
