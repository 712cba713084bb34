using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.CarritoPedidos;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;

namespace Backend.Tests.Modelos;

/// <summary>
/// Carrito B2B: agregar un renglón, agregarlo otra vez con otra cantidad y quitarlo, en el carrito de un usuario nuevo de la compañía de la semilla.
/// </summary>
[Collection("Ventas")]
public class CarritoB2bTests
{
    [Fact]
    public async Task Agrega_un_renglon_al_carrito_del_usuario_y_lo_quita()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        using var inv = BaseDatosPrueba.Inventario();
        var compania = await Compania.GetCompania(sec, "EMP01", "DEF");
        var usuario = await BaseDatosPrueba.VendedorAutenticadoAsync(sec, inv);
        await BaseDatosPrueba.AsegurarRegistrosDefAsync(inv);
        var item = await BaseDatosPrueba.CrearItemAsync(inv, 365m);
        var factory = new CarritoPedidosFactory(compania, usuario) { ConfiguracionHablador = new ConfiguracionHablador() };

        Assert.Null(await factory.ObtenerCarritoB2b(inv, sec));
        // Sin carrito no hay renglón que quitar.
        Assert.Null(await factory.QuitarRenglonDelCarritoB2b(inv, sec, usuario, 1));

        var renglon = BaseDatosPrueba.Renglon(item, 2);
        renglon.Variantes = ["Sin hielo"];
        var carrito = await factory.AgregarRenglonACarritoB2b(inv, sec, renglon);

        Assert.NotNull(carrito);
        var agregado = Assert.Single(carrito.Renglones);
        Assert.Equal((item, 2m), (agregado.Clave.Codigo, agregado.Cant));
        // 2 x 365 más el 16% de IVA.
        Assert.Equal(846.8m, carrito.MontoActual);
        Assert.Equal(carrito.IdVenta, (await factory.ObtenerCarritoB2b(inv, sec))!.IdVenta);

        // El mismo artículo otra vez reemplaza la cantidad del renglón, con su impuesto: 5 x 365 más el 16%.
        var reemplazado = Assert.Single((await factory.AgregarRenglonACarritoB2b(inv, sec, BaseDatosPrueba.Renglon(item, 5)))!.Renglones);
        Assert.Equal((5m, 2117m), (reemplazado.Cant, (await factory.ObtenerCarritoB2b(inv, sec))!.MontoActual));
        // El renglón reemplazado conserva sus variantes.
        await using (var otro = BaseDatosPrueba.Inventario())
        {
            Assert.Equal("Sin hielo", (await otro.MovimientoInventarioA.SingleAsync(m => m.IdMovimientoInventario == agregado.Id)).SumarioVariantes);
        }

        var vacio = await factory.QuitarRenglonDelCarritoB2b(inv, sec, usuario, agregado.Id!.Value);
        Assert.Empty(vacio.Renglones);
    }

    [Fact]
    public async Task En_una_lista_automatica_un_precio_no_fijo_se_calcula_del_costo()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        using var inv = BaseDatosPrueba.Inventario();
        var compania = await Compania.GetCompania(sec, "EMP01", "DEF");
        var usuario = await BaseDatosPrueba.VendedorAutenticadoAsync(sec, inv);
        await BaseDatosPrueba.AsegurarRegistrosDefAsync(inv);
        // Costo 50 y precio guardado 100; la lista pasa a automática con 60% de margen y su precio deja de ser fijo.
        var item = await BaseDatosPrueba.CrearItemAsync(inv, 100m);
        var lista = await inv.ListaDePrecios.FindAsync(item);
        (lista!.Automatico, lista.PorcentajeUtilidad) = (1, 0.6m);
        (await inv.Precios.SingleAsync(p => p.IdLista == item)).Fijo = 0;
        await inv.SaveChangesAsync();
        var factory = new CarritoPedidosFactory(compania, usuario) { ConfiguracionHablador = new ConfiguracionHablador() };

        var carrito = await factory.AgregarRenglonACarritoB2b(inv, sec, BaseDatosPrueba.Renglon(item, 2));

        // 2 x 125 (50 / (1 - 0.6)) más el 16% de IVA.
        Assert.Equal(290m, carrito!.MontoActual);
    }
}
