using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using EstacionDeTrabajo = PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo.EstacionDeTrabajo;

namespace Backend.Tests.Modelos;

/// <summary>
/// Venta con varios renglones: subtotal, IVA (con un renglón exento), total y su conversión a la moneda extranjera,
/// en la compañía de la semilla (VES, con USD a 36,5).
/// </summary>
// Tests that save sales run one at a time: the first save registers this machine's workstation row.
[Collection("Ventas")]
public class VentaTests
{
    private static async Task<(Compania, VentaCuentaRestaurant)> NuevaVentaAsync(PribeBex.DataContext.Mivonex.EntitiesSecurity.MivonexSecurityContext sec,
        PribeBex.DataContext.Mivonex.EntitiesInv.MivonexInvContext inv)
    {
        var compania = await Compania.GetCompania(sec, "EMP01", "DEF");
        var usuario = await BaseDatosPrueba.VendedorAutenticadoAsync(sec, inv);
        await BaseDatosPrueba.AsegurarRegistrosDefAsync(inv);
        var venta = new VentaCuentaRestaurant(compania, usuario) { CodigoCliente = "DEF", Ambiente = "DEF" };
        venta.DatosTransaccion.GlobalId = Guid.NewGuid();
        return (compania, venta);
    }

    [Fact]
    public async Task Totaliza_impuestos_y_guarda_la_venta_con_su_tasa_de_cambio()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        using var inv = BaseDatosPrueba.Inventario();
        var (compania, venta) = await NuevaVentaAsync(sec, inv);
        var gravado = await BaseDatosPrueba.CrearItemAsync(inv, 365m);
        var exento = await BaseDatosPrueba.CrearItemAsync(inv, 100m, exento: true);

        Assert.True(await venta.ProcesoContexto_AgregarRenglonCuenta(inv, sec, BaseDatosPrueba.Renglon(gravado, 2), ", ", false));
        Assert.True(await venta.ProcesoContexto_AgregarRenglonCuenta(inv, sec, BaseDatosPrueba.Renglon(exento, 3), ", ", false));
        Assert.True(await venta.ProcesoContextoGuardar(inv));

        // 2 x 365 gravados al 16% y 3 x 100 exentos.
        Assert.Equal((1030m, 116.8m, 1146.8m), (venta.SubTotal, venta.TotalImpuestos, venta.TotalGeneral));
        Assert.Equal((730m, 300m), (venta.DatosIva.RenglonGeneral.BaseImponible, venta.DatosIva.MontoExento));
        Assert.Equal(5m, venta.TotalPiezas());

        var registro = await inv.Ventas.AsNoTracking().SingleAsync(v => v.IdVenta == venta.Codigo);
        Assert.Equal((1030m, 116.8m, 1146.8m, "VES"), (registro.SubTotal, registro.Impuestos, registro.GranTotal, registro.MonedaTransaccion));
        Assert.Equal((36.5m, "USD"), (registro.FactorDeCambioUtilizado, registro.MonedaExtranjeraUtilizada));
        Assert.Equal(31.42m, decimal.Round(registro.GranTotalSegunTasaDeCambio, 2));
        // La estación que guardó la venta es la que el registro de Windows (aquí un archivo) conserva entre ejecuciones.
        Assert.Equal(EstacionDeTrabajo.GetEstacionDeTrabajo(inv)!.IdWS, registro.Estacion);

        var leida = new VentaCuentaRestaurant(compania, venta.UsuarioDbMivonex);
        Assert.True(await leida.ProcesoContexto_Cargar(inv, sec, venta.Codigo!.Value));
        Assert.Equal((2, 1030m, 116.8m), (leida.Renglones.Count, leida.SubTotal, leida.TotalImpuestos));

        // Leída dos veces: la primera se cambia y se guarda, y la segunda, ya vieja, no pisa lo guardado.
        var otraLectura = new VentaCuentaRestaurant(compania, venta.UsuarioDbMivonex);
        Assert.True(await otraLectura.ProcesoContexto_Cargar(inv, sec, venta.Codigo!.Value));
        Assert.True(await leida.ProcesoContexto_AgregarRenglonCuenta(inv, sec, BaseDatosPrueba.Renglon(exento, 1), ", ", false));
        Assert.True(await leida.ProcesoContextoGuardar(inv));
        Assert.False(await otraLectura.ProcesoContextoGuardar(inv));
    }

    [Fact]
    public async Task En_moneda_extranjera_los_precios_se_convierten_a_la_tasa_de_pagos()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        using var inv = BaseDatosPrueba.Inventario();
        var (_, venta) = await NuevaVentaAsync(sec, inv);
        venta.DatosTransaccion.CodigoMoneda = "USD";
        var item = await BaseDatosPrueba.CrearItemAsync(inv, 365m);
        var enDolares = new ConfiguracionHablador { DisponibleMostrarMonedaExtranjera = true, PreferirMostrarMonedaExtranjera = true, TransaccionEnMonedaExtranjera = true };

        Assert.True(await venta.ProcesoContexto_AgregarRenglonCuenta(inv, sec, BaseDatosPrueba.Renglon(item, 3, enDolares), ", ", false));
        Assert.True(await venta.ProcesoContextoGuardar(inv));

        // 365 Bs a 36,5 Bs/USD son 10 USD por unidad.
        Assert.Equal((30m, 4.8m, 34.8m), (venta.SubTotal, venta.TotalImpuestos, venta.TotalGeneral));
        var registro = await inv.Ventas.AsNoTracking().SingleAsync(v => v.IdVenta == venta.Codigo);
        Assert.Equal(("USD", 34.8m), (registro.MonedaTransaccion, registro.GranTotalSegunTasaDeCambio));
    }
}
