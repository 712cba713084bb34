/*
 * Tests for the sales management reports. Each test inserts sales under freshly generated company
 * and site codes, sets up a report factory for a range in USD, and compares Generar's rows with
 * totals worked out from the seeded data. SembrarVentas gives the daily and category tests six
 * sales: three that count, plus a voided one, an unvalidated one and one from another company,
 * which must all drop out. The items-sold test also writes a class in the main context, and
 * brands, a department, items and inventory lines in the inventory context. The movements test
 * adds a customer, its site and a web order row. Venta and Renglon fill defaults so each test
 * states only what it varies.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using ClasesDepartamentos = PribeBex.DataContext.Mivonex.Entities.ClasesDepartamentos;

namespace Backend.Tests.Reportes;

/// <summary>
/// Reportes gerenciales de ventas (api/informes): totales calculados de las ventas que inserta cada prueba en
/// una compañía propia. Solo cuentan las ventas realizadas y no anuladas, validadas dentro del rango.
/// </summary>
public class ReportesVentasTests
{
    /// <summary>
    /// Invariant culture keeps culture-dependent formatting stable across machines.
    /// </summary>
    public ReportesVentasTests() => System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

    /// <summary>
    /// Reports run over 10 March 2024, and in the daily and category tests also over the next day.
    /// </summary>
    private static readonly DateTime Dia = new(2024, 3, 10);

    /// <summary>
    /// FechaValidacion is set only when realizada is 1, so an unrealized sale has no validation
    /// date. SubTotal and Neto are granTotal minus impuestos, so 5 with 0.8 of tax gives 4.2. A
    /// non-empty IdCajaOrigen is what the cash filter in the daily test keeps.
    /// </summary>
    private static Ventas Venta(string compania, string sede, DateTime validada, decimal granTotal, string? categoria = null,
        bool porCaja = false, byte realizada = 1, byte anulada = 0, decimal impuestos = 0m) => new()
    {
        IdCliente = "DEF",
        IdUsuario = "VENDEDOR1",
        IdCompania = compania,
        IdSedeCompania = sede,
        FechaCreacion = validada.AddMinutes(-30),
        FechaValidacion = realizada == 1 ? validada : null,
        VentaRealizada = realizada,
        Anulado = anulada,
        SubTotal = granTotal - impuestos,
        Neto = granTotal - impuestos,
        Impuestos = impuestos,
        GranTotal = granTotal,
        TotalUnidadesSimples = 1,
        MonedaTransaccion = "USD",
        Categoria = categoria,
        IdCajaOrigen = porCaja ? "CAJA1" : "",
        Vencimiento = validada,
    };

    /// <summary>
    /// Cinco ventas de la compañía (dos el día 10, una el 11, una anulada y una sin validar) y una de otra
    /// compañía el mismo día.
    /// </summary>
    private static async Task<(string Compania, string Sede)> SembrarVentas()
    {
        string compania = BaseDatosPrueba.Codigo("C", 6), sede = BaseDatosPrueba.Codigo("S", 6);
        await using var inv = BaseDatosPrueba.Inv();
        // Only the first three count for this company: the 10th has 10 + 20 = 30 from two sales,
        // and the 11th has 5. The voided 100, the unvalidated 50 and the other company's 70 all
        // drop out.
        inv.Ventas.AddRange(
            Venta(compania, sede, Dia.AddHours(9), 10m, "BEBIDAS", porCaja: true),
            Venta(compania, sede, Dia.AddHours(15.5), 20m, "BEBIDAS"),
            Venta(compania, sede, Dia.AddDays(1).AddHours(10), 5m, null, impuestos: 0.8m),
            Venta(compania, sede, Dia.AddHours(11), 100m, "COMIDAS", anulada: 1),
            Venta(compania, sede, Dia.AddHours(12), 50m, "COMIDAS", realizada: 0),
            Venta(BaseDatosPrueba.Codigo("X", 6), sede, Dia.AddHours(9), 70m, "BEBIDAS"));
        await inv.SaveChangesAsync();
        return (compania, sede);
    }

    [Fact]
    public async Task Ventas_diarias_suman_por_dia_de_validacion_y_filtran_contado()
    {
        var (compania, sede) = await SembrarVentas();
        // The range runs from the 10th to the 11th, and the sale at 10:00 on the 11th is expected,
        // so Hasta covers that whole day.
        var factory = new VentasDiariasResumenFactory(null!, new UsuarioDbMivonex(), Dia, Dia.AddDays(1), "USD");
        factory.Parametros.CodigoCompania = compania;
        factory.Parametros.CodigoSedeCompania = sede;

        await using var inv = BaseDatosPrueba.Inv();
        var reporte = await factory.Generar(inv);

        Assert.True(reporte.CargadoOk);
        Assert.Equal("Resumen de ventas", reporte.Info!.Titulo);
        // Rows are grouped by validation date. The 11th's total without tax is 5 − 0.8 = 4.2,
        // while the 10th has no tax, so both of its totals are 30.
        Assert.Equal(
            [(new DateOnly(2024, 3, 10), 2, 30m, 30m), (new DateOnly(2024, 3, 11), 1, 5m, 4.2m)],
            reporte.Select(r => (r.Id!.Value, r.Operaciones, r.GranTotalConImpuesto, r.GranTotalSinImpuesto)));

        // ContadoCredito true keeps only the sale with a register origin, so the 10th drops to 10
        // and the 11th disappears.
        factory.Parametros.ContadoCredito = true;
        var contado = await factory.Generar(inv);
        Assert.Equal([(new DateOnly(2024, 3, 10), 10m)], contado.Select(r => (r.Id!.Value, r.GranTotalConImpuesto)));
    }

    [Fact]
    public async Task Ventas_por_categoria_agrupan_y_las_sin_categoria_van_a_sin_especificar()
    {
        var (compania, sede) = await SembrarVentas();
        var factory = new VentasCategoriaResumenFactory(null!, new UsuarioDbMivonex(), Dia, Dia.AddDays(1), "USD");
        factory.Parametros.CodigoCompania = compania;
        factory.Parametros.CodigoSedeCompania = sede;

        await using var inv = BaseDatosPrueba.Inv();
        // The 11th's sale has a null category and is reported as "Sin especificar". Every COMIDAS
        // sale is voided or unvalidated, so no COMIDAS row appears.
        var reporte = await factory.Generar(inv);

        // Ordenados por neto, de mayor a menor.
        Assert.Equal([("BEBIDAS", 2, 30m), ("Sin especificar", 1, 5m)],
            reporte.Select(r => (r.Id.Nombre, r.Operaciones, r.GranTotalConImpuesto)));
        Assert.Equal("Ventas por categoría", reporte.Info!.Titulo);
    }

    [Fact]
    public async Task Articulos_vendidos_suman_cantidades_y_montos_por_departamento_clase_y_marca()
    {
        // One code supplies every key. Company and site use a one-letter prefix plus its first
        // five characters, while department, class and brands use the full code.
        string sufijo = BaseDatosPrueba.Codigo("", 6);
        string compania = "C" + sufijo[..5], sede = "S" + sufijo[..5];
        string departamento = "D" + sufijo, clase = "K" + sufijo, marcaA = "MA" + sufijo, marcaB = "MB" + sufijo;

        // The class is written through the main context and saved there before the inventory
        // context adds the department that names it.
        await using (var main = BaseDatosPrueba.Principal())
        {
            main.Add(new ClasesDepartamentos { IdClaseDepartamento = clase, Descripcion = $"Clase {sufijo}" });
            await main.SaveChangesAsync();
        }
        await using (var inv = BaseDatosPrueba.Inv())
        {
            inv.Marcas.AddRange(new Marcas { IdMarca = marcaA, Descripcion = $"Marca A {sufijo}" }, new Marcas { IdMarca = marcaB, Descripcion = $"Marca B {sufijo}" });
            inv.Departamentos.Add(new Departamentos { IdDepartamento = departamento, Descripcion = $"Depto {sufijo}", ClaseDepartamento = clase });
            inv.Items.AddRange(
                new Items { IdItem = "IA" + sufijo, Descripcion = "Pizza", IdMarca = marcaA, IdDepartamento = departamento },
                new Items { IdItem = "IB" + sufijo, Descripcion = "Refresco", IdMarca = marcaB, IdDepartamento = departamento });
            // The sale's 33.2 equals its line totals plus tax: (20 + 3.2) + (10 + 0).
            var venta = Venta(compania, sede, Dia.AddHours(13), 33.2m, "COMIDAS");
            var anulada = Venta(compania, sede, Dia.AddHours(14), 10m, "COMIDAS", anulada: 1);
            inv.Ventas.AddRange(venta, anulada);
            // The sales are saved first so their generated IdVenta values exist for the inventory
            // lines below.
            await inv.SaveChangesAsync();

            // The voided sale's Refresco line must not be counted.
            inv.MovimientoInventarioA.AddRange(
                Renglon(venta.IdVenta, "IA" + sufijo, 2m, 20m, 3.2m),
                Renglon(venta.IdVenta, "IB" + sufijo, 1m, 10m, 0m),
                Renglon(anulada.IdVenta, "IB" + sufijo, 1m, 10m, 0m));
            await inv.SaveChangesAsync();
        }

        var factory = new VentasDepartamentosMarcaClaseFactory(null!, new UsuarioDbMivonex(), Dia, Dia, "USD");
        factory.Parametros.CodigoCompania = compania;
        factory.Parametros.CodigoSedeCompania = sede;
        await using var contexto = BaseDatosPrueba.Inv();
        var reporte = await factory.Generar(contexto);

        // Sections are keyed by their Id: "Departamentos", "Clases" and "Marcas".
        var secciones = reporte.ToDictionary(s => s.Id!, s => s.Contenido.Select(c => (c.Concepto, c.Cantidad, c.Monto)).ToList());
        // Both items share one department and class: quantities 2 + 1 = 3, and amounts 23.2 + 10 =
        // 33.2 including tax.
        Assert.Equal([($"Depto {sufijo}", 3m, 33.2m)], secciones["Departamentos"]);
        Assert.Equal([($"Clase {sufijo}", 3m, 33.2m)], secciones["Clases"]);
        // Brand A has 2 units and 20 + 3.2 = 23.2. Brand B has 1 unit and 10, because the voided
        // sale's second Refresco adds nothing.
        Assert.Equal([($"Marca A {sufijo}", 2m, 23.2m), ($"Marca B {sufijo}", 1m, 10m)], secciones["Marcas"]);
    }

    /// <summary>
    /// precioTotal is the line total, and the unit price is derived from it (20 / 2 = 10), so cant
    /// must be nonzero.
    /// </summary>
    private static MovimientoInventarioA Renglon(int idVenta, string item, decimal cant, decimal precioTotal, decimal impuesto) => new()
    {
        IdVenta = idVenta,
        IdItem = item,
        IdUnidad = "DEF",
        IdDeposito = "DEF",
        Fecha = Dia,
        Cant = cant,
        PrecioUnitario = precioTotal / cant,
        PrecioTotalNeto = precioTotal,
        Impuesto = impuesto,
        Valido = 1,
    };

    [Fact]
    public async Task Movimientos_de_ventas_separan_validas_pedidos_pendientes_y_pedidos_web()
    {
        string compania = BaseDatosPrueba.Codigo("C", 6), sede = BaseDatosPrueba.Codigo("S", 6);
        var cliente = BaseDatosPrueba.Codigo("CL");
        int valida, pendiente, web;
        await using (var inv = BaseDatosPrueba.Inv())
        {
            inv.Clientes.Add(new Clientes { IdCliente = cliente, Descripcion = $"Cliente {cliente}" });
            inv.ClientesSedes.Add(new ClientesSedes { IdCliente = cliente, IdSede = "DEF", Descripcion = "Principal" });
            // Three sales: a realized one, an unrealized pending order, and an unrealized web
            // order.
            var vValida = Venta(compania, sede, Dia.AddHours(10), 40m);
            var vPendiente = Venta(compania, sede, Dia.AddHours(11), 15m, realizada: 0);
            var vWeb = Venta(compania, sede, Dia.AddHours(12), 25m, realizada: 0);
            // Borrador together with the VentasPedidosWeb row sets the web order apart from the
            // plain pending order, which has neither.
            vWeb.Borrador = 1;
            foreach (var v in new[] { vValida, vPendiente, vWeb })
            {
                // All three are moved to the inserted customer and its site DEF.
                v.IdCliente = cliente;
                v.IdSede = "DEF";
            }
            inv.Ventas.AddRange(vValida, vPendiente, vWeb);
            // Saving first gives vWeb its generated IdVenta, which the web order row needs.
            await inv.SaveChangesAsync();
            inv.VentasPedidosWeb.Add(new VentasPedidosWeb { IdVenta = vWeb.IdVenta, Iniciado = Dia, Canal = "WEB" });
            await inv.SaveChangesAsync();
            (valida, pendiente, web) = (vValida.IdVenta, vPendiente.IdVenta, vWeb.IdVenta);
        }

        await using var contexto = BaseDatosPrueba.Inv();
        // Sets company and site on the given factory, runs it on the shared context, and reduces
        // each row to its Id and amount.
        async Task<List<(int, decimal)>> Ids(VentasMovimientoFactory f)
        {
            f.Parametros.CodigoCompania = compania;
            f.Parametros.CodigoSedeCompania = sede;
            return (await f.Generar(contexto)).Select(r => (r.Id, r.Monto.Monto)).ToList();
        }

        var usuario = new UsuarioDbMivonex();
        // The valid-movements report returns only the realized sale of 40.
        Assert.Equal([(valida, 40m)], await Ids(new VentasMovimientosValidosFactory(null!, usuario, Dia, Dia, "USD")));
        // The pending-orders report returns only the sale of 15; the web order, though also
        // unrealized, is left out.
        Assert.Equal([(pendiente, 15m)], await Ids(new VentasMovimientosPedidosPendientesFactory(null!, usuario, Dia, Dia, "USD")));
        // The web-orders report returns only the draft sale that has a VentasPedidosWeb row.
        var pedidosWeb = await Ids(new VentasMovimientosPedidosWebFactory(null!, usuario, Dia, Dia, "USD"));
        Assert.Equal([(web, 25m)], pedidosWeb);
    }
}
