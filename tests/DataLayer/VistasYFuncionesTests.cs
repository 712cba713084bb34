/*
 * Checks that the management, account, cash-register and commission views of the inventory
 * context, plus one view and three table functions of the main context, return rows whose computed
 * columns follow from data each test inserts. CrearVenta builds the common case: an item with
 * stock 10, cost 25 and price 42, a sale of 100 with 16 tax, and an inventory movement selling 2
 * units. Each test filters on a code from BaseDatos.Codigo, or on the item CrearVenta returns, so
 * that SingleAsync sees only the test's own rows among whatever other tests and runs have left.
 */
using Microsoft.EntityFrameworkCore;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Inv = PribeBex.DataContext.Mivonex.EntitiesInv;
using Main = PribeBex.DataContext.Mivonex.Entities;

namespace Backend.Tests.DataLayer;

/// <summary>The Vista* views and table functions compute their rows from rows each test inserts.</summary>
public class VistasYFuncionesTests
{
    /// <summary>
    /// The sale is saved before the movement is built, because the movement needs the IdVenta that
    /// the database generates on that first save.
    /// </summary>
    private static async Task<(int IdVenta, string Item)> CrearVenta(MivonexInvContext inv, string categoria)
    {
        // The assertions below show what the numbers become: 10 units in stock, a current cost of
        // 25 and a price of 42.
        var item = await BaseDatos.CrearItem(inv, 10, 25, 42);
        var venta = new Inv.Ventas { IdCompania = "EMP01", IdSedeCompania = "DEF", Inv = "INV01", IdCliente = "V12345678", IdUsuario = "VEN01",
            Categoria = categoria, VentaRealizada = 1, FechaCreacion = DateTime.Now, FechaValidacion = DateTime.Now, SubTotal = 84, Neto = 84,
            Impuestos = 16, GranTotal = 100, CostoActual = 50, CostoCap = 4, FactorDeCambioUtilizado = 10, MonedaTransaccion = "VES" };
        inv.Ventas.Add(venta);
        await BaseDatos.Guardar(inv);
        // 2 units at 42 give the net 84 and the tax 16. Together these make the sale's GranTotal
        // of 100, against a cost of 50.
        inv.MovimientoInventarioA.Add(new Inv.MovimientoInventarioA { IdVenta = venta.IdVenta, Fecha = DateTime.Now, IdItem = item, IdUnidad = "UND",
            Inv = "INV01", IdDeposito = "DEP01", ItemCapaCodigo = "DEF", Cant = 2, PrecioUnitario = 42, PrecioTotalNeto = 84, Impuesto = 16,
            CostoTotalNeto = 50 });
        await BaseDatos.Guardar(inv);
        return (venta.IdVenta, item);
    }

    [Fact]
    public async Task Vistas_gerenciales_de_ventas_y_articulos_vendidos()
    {
        var categoria = BaseDatos.Codigo("C");
        await using var inv = BaseDatos.Contexto<MivonexInvContext>();
        var (idVenta, item) = await CrearVenta(inv, categoria);

        // The per-test category separates this sale from the others. The two flags select a
        // completed, non-annulled sale.
        var venta = await inv.VistaVentasGerencial.SingleAsync(v => v.Categoria == categoria && v.VentaRealizada == 1 && v.Anulado == 0);
        Assert.Equal((idVenta, "Cliente de contado", "Empresas", "VES"), (venta.IdVenta, venta.NombreCliente, venta.GrupoCompaniaSede, venta.MonedaLocalCompania));
        // Worked out: 100 − 16 tax = 84 without tax. Then 84 − 50 cost = 34 gross profit, and 34 −
        // CostoCap 4 = 30.
        Assert.Equal((84m, 34m, 30m), (venta.GranTotalSinImpuesto, venta.UtilidadBruta, venta.UtilidadBrutaMenosCap));
        // DiaValidacion is the date part of the FechaValidacion set to now.
        Assert.Equal(DateOnly.FromDateTime(DateTime.Today), venta.DiaValidacion);
        Assert.True(venta.MonedaTransaccionEsLocal);

        var renglon = await inv.VistaArticulosVendidosGerencial.SingleAsync(v => v.IdVenta == idVenta);
        Assert.Equal((item, "COM", "Comidas", "Genérica"), (renglon.CpoCodigoitem, renglon.DepartamentoItem, renglon.DescripcionDepartamentoItem, renglon.MarcaItemDescripcion));
        // The line reports its 2 units and 84 + 16 = 100 with tax. It also reports 100 /
        // FactorDeCambioUtilizado 10 = 10 in the other currency.
        Assert.Equal((2m, 100m, 10m), (renglon.TotalUnidadesSimples, renglon.TotalMasImpuestoItem, renglon.TotalMasImpuestoItemExt));
    }

    [Fact]
    public async Task Vistas_de_cuentas_pendientes_y_saldadas()
    {
        var concepto = BaseDatos.Codigo("MC");
        await using var inv = BaseDatos.Contexto<MivonexInvContext>();
        // The first movement is overdue and partly paid. The second is fully paid. The third is
        // unpaid but annulled.
        inv.MovimientoCuenta.AddRange(
            new Inv.MovimientoCuenta { Concepto = concepto, IdCuenta = "CXC", IdCompania = "EMP01", IdSedeCompania = "DEF", IdCliente = "V12345678",
                Fecha = DateTime.Today.AddDays(-10), Vencimiento = DateTime.Today.AddDays(-3), Monto = 100, Cancelado = 30, Valido = 1, MonedaTransaccion = "VES" },
            new Inv.MovimientoCuenta { Concepto = concepto, IdCuenta = "CXC", IdCompania = "EMP01", IdSedeCompania = "DEF", IdCliente = "V12345678",
                Fecha = DateTime.Today, Vencimiento = DateTime.Today, Monto = 50, Cancelado = 50, Valido = 1, MonedaTransaccion = "VES" },
            new Inv.MovimientoCuenta { Concepto = concepto, IdCuenta = "CXC", IdCompania = "EMP01", IdSedeCompania = "DEF", IdCliente = "V12345678",
                Fecha = DateTime.Today, Vencimiento = DateTime.Today, Monto = 70, Cancelado = 0, Valido = 1, Anulado = 1, MonedaTransaccion = "VES" });
        await BaseDatos.Guardar(inv);

        // Only the first movement is pending: the second has no balance left and the third is
        // annulled. Its balance is 100 − 30 = 70, issued 10 days ago and due 3 days ago.
        var pendiente = await inv.VistaMcpendientes.SingleAsync(m => m.Concepto == concepto);
        Assert.Equal((70m, 10, 3, "Empresas"), (pendiente.CpoSaldo, pendiente.CpoDias, pendiente.CpoDiasVencimiento, pendiente.GrupoCompaniaSede));
        // Only the fully paid movement of 50 appears as settled.
        Assert.Equal(50m, (await inv.VistaMcsaldado.SingleAsync(m => m.Concepto == concepto)).CpoMontoCuenta);
    }

    [Fact]
    public async Task Vistas_de_articulos_caja_y_comisiones()
    {
        await using var inv = BaseDatos.Contexto<MivonexInvContext>();
        // This category is fixed, so the lookups below go by cash register, serial and item
        // instead.
        var (idVenta, item) = await CrearVenta(inv, "VISTAS");
        var caja = BaseDatos.Codigo("CJ");
        var serial = BaseDatos.Codigo("SN");
        inv.MovimientoCaja.Add(new Inv.MovimientoCaja { IdCaja = caja, IdVenta = idVenta, IdCompania = "EMP01", IdSedeCompania = "DEF", Monto = 100,
            Fecha = DateTime.Now, RealizadoPor = "ADMIN", Entrada = true, MonedaTransaccion = "VES" });
        var tercero = new Terceros { Nombres = "Ana", Apellidos = "Pérez", Cedula = serial, Email = serial + "@torranex.local", Creado = DateTime.Now };
        // The equipment sold is tied to the sale's inventory movement. Through that movement the
        // commission view reaches the sale, the item and the company.
        tercero.TercerosEquiposVendidos.Add(new TercerosEquiposVendidos { Serial = serial, Creado = DateTime.Now,
            IdMovimientoInventario = (await inv.MovimientoInventarioA.SingleAsync(m => m.IdVenta == idVenta)).IdMovimientoInventario, ComisionGenerada = 5 });
        inv.Terceros.Add(tercero);
        await BaseDatos.Guardar(inv);

        var descripcion = await inv.VistaItemDescripcion.SingleAsync(d => d.IdItem == item);
        Assert.Equal(("Artículo " + item, "Detalle"), (descripcion.DescripcionItem01, descripcion.DescripcionItem02));

        var cierre = await inv.VistaCierreDeCaja.SingleAsync(c => c.IdCaja == caja);
        // The cash movement reports its 100, the symbol of the seeded VES currency, the fact that
        // it carries a sale, and its direction as an entry.
        Assert.Equal((100m, "Bs", true, 1), (cierre.Monto, cierre.SimboloMoneda, cierre.IdVentaF, cierre.DireccionFondo));

        var comision = await inv.VistaComisionesTerceros.SingleAsync(c => c.EquipoSerial == serial);
        Assert.Equal((idVenta, "Ana", item, 5m, "EMP01"), (comision.IdVenta, comision.TerceroNombres, comision.IdItem, comision.EquipoVendidoComisionGenerada, comision.IdCompania));

        await using var main = BaseDatos.Contexto<Main.MivonexContext>();
        // Stock, warehouse and cost are the 10, DEP01 and 25 given to CrearItem.
        var existencia = await main.Set<Main.VistaItemsUnidadesCapasExistencias>().SingleAsync(e => e.IdItem == item);
        Assert.Equal((10m, "DEP01", "Depósito principal", 25m), (existencia.Cantidad, existencia.IdDeposito, existencia.DescripcionCantidad, existencia.CostoActualIuc));
    }

    [Fact]
    public async Task Funciones_de_corte_de_inventario_precios_y_pagos()
    {
        await using var inv = BaseDatos.Contexto<MivonexInvContext>();
        var (_, item) = await CrearVenta(inv, "FUNCIONES");

        await using var main = BaseDatos.Contexto<Main.MivonexContext>();
        // Yesterday the 2 units sold today were still in stock.
        var corte = await main.CorteInventarioALaFecha(DateTime.Now.AddDays(-1), "INV01", "VES", "PVP", "VES").SingleAsync(c => c.CodigoItem == item);
        // Yesterday's cut counts 10 + 2 = 12 units, and 12 × 25 cost = 300.
        Assert.Equal((12m, 300m, 42m, "DEP01"), (corte.CantidadCorte, corte.CostoTotalCorte, corte.PrecioUnitarioActual, corte.CodigoDeposito));
        // Rows are tracked by key, so a second cut of the same item is read untracked.
        Assert.Equal(10m, (await main.CorteInventarioALaFecha(DateTime.Now.AddDays(1), "INV01", "VES", "PVP", "VES").AsNoTracking().SingleAsync(c => c.CodigoItem == item)).CantidadCorte);

        var precio = await main.PreciosCalculados("INV01", "VES").SingleAsync(p => p.CodigoItem == item && p.CodigoLista == "PVP");
        Assert.Equal((42m, 25m, 1m, 36.5m), (precio.Precio, precio.CostoActual, precio.Multiplicador, precio.TasaDeCambioDolar));

        var cuenta = BaseDatos.Codigo("CTA");
        var movimiento = new Main.MovimientoCuenta { IdCuenta = cuenta, Concepto = "Factura", IdCompania = "EMP01", IdSedeCompania = "DEF",
            Fecha = DateTime.Today, Vencimiento = DateTime.Today, Monto = 100, Valido = 1, MonedaTransaccion = "VES" };
        // The account movement and the payment are saved first, so that the detail below can use
        // their database-generated ids.
        var pago = new Main.PagosCuenta { Fecha = DateTime.Now, Monto = 60, Valido = 1, Anulado = 0, FactorCambio = 1, MonedaTransaccion = "USD" };
        main.AddRange(movimiento, pago);
        await BaseDatos.Guardar(main);
        main.Add(new Main.PagosCuentaDetalle { IdPagoCuenta = pago.IdPagoCuenta, IdMovimientoCuenta = movimiento.IdMovimientoCuenta, MontoApagar = 60, Descuento = 2 });
        await BaseDatos.Guardar(main);

        var pagos = await main.PagosCxDb("EMP01", "DEF", "VES", cuenta, DateTime.Today.AddDays(1)).ToListAsync();
        // The payment keeps its own USD currency, with the 60 and the discount of 2 taken from its
        // detail.
        Assert.Equal(("USD", 60m, 2m), (Assert.Single(pagos).Moneda, pagos[0].MontoAPagar, pagos[0].Descuento));
        // This window ends at midnight today, before the payment stamped with the current time, so
        // no payment falls inside it.
        Assert.Empty(await main.PagosCxDb("EMP01", "DEF", "VES", cuenta, DateTime.Today.AddDays(-5), DateTime.Today).ToListAsync());
    }
}
