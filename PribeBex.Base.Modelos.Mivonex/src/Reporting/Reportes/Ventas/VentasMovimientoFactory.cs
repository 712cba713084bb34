using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using Cantidades = PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Cantidades;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;

/// <summary>
/// Esta clase implementa el patrón Factory para la generación del reporte <c>ReporteVentasMovimientos</c>.
/// Este reporte muestra un resumen de las ventas realizadas en un determinado período de tiempo.
/// </summary>
public class VentasMovimientoFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteVentasMovimientos>
{
    /// <summary>
    /// Constructor que inicializa el factory con parámetros base y establece la moneda
    /// para mostrar los montos de un día.
    /// </summary>
    /// <param name="compania">Compañía.</param>
    /// <param name="usuarioDbMivonex">Usuario.</param>
    /// <param name="Dia">Día.</param>
    /// <param name="moneda">Código de la moneda.</param>
    public VentasMovimientoFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia) => Parametros.CodigoMonedaMostrar = moneda;

    /// <summary>
    /// Constructor que inicializa el factory con parámetros base y establece la moneda
    /// para mostrar los montos usando un rango de fechas individual.
    /// </summary>
    /// <param name="compania">Compañía.</param>
    /// <param name="usuarioDbMivonex">Usuario.</param>
    /// <param name="FechaDesde">Fecha inicio.</param>
    /// <param name="FechaHasta">Fecha final.</param>
    /// <param name="moneda">Código de la moneda.</param>
    public VentasMovimientoFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta) => Parametros.CodigoMonedaMostrar = moneda;

    /// <summary>
    /// Genera un reporte con base en el contexto y filtros suministrados.
    /// </summary>
    /// <param name="context">Contexto de base de datos de inventario.</param>
    /// <param name="restriccionCampoFechaVenta">Campo de fecha de venta a restringir (Validación, Creación o Anulación).</param>
    /// <param name="vendedor">Restricción para el vendedor específico (opcional).</param>
    /// <param name="restringirVentaRealizada">Manejo de restricción para ventas realizadas (true, false, o null para ignorar).</param>
    /// <param name="restringirAnulado">Manejo de restricción para ventas anuladas (true, false, o null para ignorar).</param>
    /// <param name="restringirBorrador">Manejo de restricción para ventas en borrador (true, false, o null para ignorar).</param>
    /// <param name="restringirVentasWeb">Manejo de restricción para ventas web (true, false, o null para ignorar).</param>
    /// <param name="tipoDocumentoPredeterminado">Tipo de documento a incluir (Pedido, Factura, etc).</param>
    /// <param name="cancellationToken">Token de cancelación.</param>
    public async Task<ReporteVentasMovimientos> Generar(MivonexInvContext context,
        RestriccionCampoFechaVenta restriccionCampoFechaVenta,
        string? vendedor,
        bool? restringirVentaRealizada, bool? restringirAnulado, bool? restringirBorrador, bool? restringirVentasWeb,
        TiposDocumentosCorrelativo tipoDocumentoPredeterminado = TiposDocumentosCorrelativo.F, CancellationToken cancellationToken = new CancellationToken())
    {
        // Every filter below is composed into one server-side query; nothing runs against the
        // database until ToListAsync.
        var query = context.Ventas.AsQueryable();

        //Compañías y sedes para filtrar
        if (Parametros.CodigoCompania is not null)
            query = query.Where(v => v.IdCompania == Parametros.CodigoCompania && v.IdSedeCompania == Parametros.CodigoSedeCompania);

        //Según en la fecha que se basa el reporte
        switch (restriccionCampoFechaVenta)
        {
            case RestriccionCampoFechaVenta.FechaValidacion:
                // Ranges are half-open: rows from Desde up to but not including HastaMas1, so the
                // whole last day is included regardless of its time part.
                query = query.Where(v => v.FechaValidacion >= Parametros.RangoFecha.Desde && v.FechaValidacion < Parametros.RangoFecha.HastaMas1);
                break;
            case RestriccionCampoFechaVenta.FechaCreacion:
                // When only unrealized sales are requested by creation date, the lower bound is
                // dropped so pending sales created before the range still appear; only the upper
                // bound applies.
                if (restringirVentaRealizada is not null && !restringirVentaRealizada.Value)
                    query = query.Where(v => v.FechaCreacion < Parametros.RangoFecha.HastaMas1);
                else
                    query = query.Where(v => v.FechaCreacion >= Parametros.RangoFecha.Desde && v.FechaCreacion < Parametros.RangoFecha.HastaMas1);
                break;
            case RestriccionCampoFechaVenta.FechaAnulacion:
                query = query.Where(v => v.FechaAnulacion >= Parametros.RangoFecha.Desde && v.FechaAnulacion < Parametros.RangoFecha.HastaMas1);
                break;
        }

        //Restricciones específicas
        if (restringirVentaRealizada is not null)
            query = query.Where(v => v.VentaRealizada == (restringirVentaRealizada.Value ? 1 : 0));
        // Each nullable flag is three-state: null skips the filter, true keeps rows stored as 1,
        // false keeps rows stored as 0.
        if (restringirAnulado is not null)
            query = query.Where(v => v.Anulado == (restringirAnulado.Value ? 1 : 0));
        if (restringirBorrador is not null)
            query = query.Where(v => v.Borrador == (restringirBorrador.Value ? 1 : 0));
        // Web sales are recognised only by the presence of a related VentasPedidosWeb row, not by
        // a column flag.
        if (restringirVentasWeb is not null)
        {
            if (restringirVentasWeb.Value)
                query = query.Where(v => v.VentasPedidosWeb != null);
            else
                query = query.Where(v => v.VentasPedidosWeb == null);
        }

        // A null seller means all sellers; an empty string is still applied as a filter and
        // matches only sales with that exact user id.
        if (vendedor is not null)
            query = query.Where(v => v.IdUsuario == vendedor);

        //Orden
        switch (restriccionCampoFechaVenta)
        {
            // Validation date sorts newest first, while creation and cancellation dates sort
            // oldest first.
            case RestriccionCampoFechaVenta.FechaValidacion:
                query = query.OrderByDescending(v => v.FechaValidacion);
                break;
            case RestriccionCampoFechaVenta.FechaCreacion:
                query = query.OrderBy(v => v.FechaCreacion);
                break;
            case RestriccionCampoFechaVenta.FechaAnulacion:
                query = query.OrderBy(v => v.FechaAnulacion);
                break;
        }

        //Cargamos detalles adicionales
        query = query
            .Include(v => v.Documentos.Where(d => d.Tipo == (int) tipoDocumentoPredeterminado))
            .Include(v => v.ClientesSedes).ThenInclude(s => s.IdClienteNavigation)
            .Include(v => v.IdUsuarioNavigation)
            .Include(v => v.VentasPedidosWeb)
            .Include(v => v.TransportistaNavigation);

        // Filtered includes limit Documentos to the requested document type, so each sale carries
        // zero or more documents of that type only.
        var lista = await query.ToListAsync(cancellationToken);

        // Validado is filled only for realized sales, while Anulado is always built even when the
        // sale has no cancellation date. The first matching document supplies type and number;
        // both stay null when the sale has none of that type.
        var reporte = new ReporteVentasMovimientos(lista.Select(v => new RenglonVentaMovimiento
        {
            Id = v.IdVenta,
            Creado = new AccionUsuarioModel(v.FechaCreacion, v.RealizadoPor),
            Vendedor = new ModelBaseNombre(v.IdUsuarioNavigation?.IdPersonal, v.IdUsuarioNavigation?.Nombre),
            Anulado = new AccionUsuarioModel(v.FechaAnulacion, v.AnuladoPor),
            Validado = v.VentaRealizada == 1 ? new AccionUsuarioModel(v.FechaValidacion, v.RealizadoPor) : null,
            ValidacionIniciada = v.ValidacionIniciada ? new AccionUsuarioModel(v.ValidacionIniciadaFecha, v.ValidacionIniciadaPor) : null,
            Monto = new MontoModel
            {
                CodigoMoneda = v.MonedaTransaccion,
                Monto = v.GranTotal
            },
            Cliente = new ModelBaseNombre(v.ClientesSedes?.IdClienteNavigation?.IdCliente, v.ClientesSedes?.IdClienteNavigation?.Descripcion),
            Sede = new ModelBaseNombre(v.ClientesSedes.IdSede, v.ClientesSedes.Descripcion),
            Transportista = new ModelBaseNombre(v.TransportistaNavigation?.IdPersonal, v.TransportistaNavigation?.Nombre),
            Articulos = new Cantidades
            {
                Piezas = v.TotalUnidadesSimples,
                Kilos = v.TotalUnidadesKilos
            },
            TipoDocumento = (TiposDocumentosCorrelativo?)v.Documentos.FirstOrDefault()?.Tipo,
            NumeroDocumento = v.Documentos.FirstOrDefault()?.Numero.ToString(),
            DatosPedidoWeb = v.VentasPedidosWeb == null ? null : new DatosPedidoWeb
            {
                Canal = v.VentasPedidosWeb.Canal,
                Finalizado = new AccionUsuarioModel(v.VentasPedidosWeb.FinalizadoFecha, null)
            }
        }).ToList())
        {
            // Sumario falls back to an empty string when the period has no description.
            CargadoOk = true,
            Info =
            {
                Titulo = Res.Texto.ReporteResumenVentasTitulo,
                Sumario = Parametros.RangoFecha.DescripcionPeriodo??"",
            }
        };
        return reporte;
    }

    /// <summary>
    /// Fábrica que genera el reporte resumen de ventas agrupadas por día.
    /// </summary>
    public class VentasDiariasResumenFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteVentasPorDia>
    {
        /// <summary>
        /// Constructor para un día.
        /// </summary>
        public VentasDiariasResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia) => Parametros.CodigoMonedaMostrar = moneda;

        /// <summary>
        /// Constructor para un rango extendido de fechas.
        /// </summary>
        public VentasDiariasResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta) => Parametros.CodigoMonedaMostrar = moneda;

        /// <inheritdoc />
        public override async Task<ReporteVentasPorDia> Generar(MivonexInvContext context, CancellationToken cancellationToken = new CancellationToken())
        {
            // Only realized, non-cancelled sales count, bounded by validation date in the same
            // half-open range as the movement report.
            var query = context.VistaVentasGerencial.Where(v => v.VentaRealizada == 1 && v.Anulado == 0 && v.FechaValidacion >= Parametros.RangoFecha.Desde && v.FechaValidacion < Parametros.RangoFecha.HastaMas1);
            // Group, company and branch filters are each skipped when blank, so leaving all three
            // empty covers every company the view returns.
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania)) query = query.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoCompania)) query = query.Where(v => v.IdCompania == Parametros.CodigoCompania);
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoSedeCompania)) query = query.Where(v => v.IdSedeCompania == Parametros.CodigoSedeCompania);

            // A null ContadoCredito matches no case and leaves both cash and credit sales in the
            // result.
            switch (Parametros.ContadoCredito)
            {
                case true:
                    query = query.Where(v => v.PorCaja == true);
                    break;
                case false:
                    query = query.Where(v => v.PorCaja == false);
                    break;
            }

            // The rest runs in memory because currency conversion and grouping rely on methods and
            // properties of the loaded rows.
            var ventas = await query.ToListAsync(cancellationToken);

            // A blank display currency falls back to the company currency; every row is switched
            // to the same currency before summing so daily totals do not mix currencies.
            var moneda = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar) ? MonedaModel.GetMonedaModel(Compania.CodigoMoneda) : MonedaModel.GetMonedaModel(Parametros.CodigoMonedaMostrar);
            foreach (var venta in ventas)
                venta.EstablecerMonedaMostrar(moneda.Id);
            
            var reporte = new ReporteVentasPorDia();
            // Rows are grouped by validation day; for example three sales validated on the same
            // day with grand totals 10, 20 and 5 give one line with Operaciones 3 and
            // GranTotalConImpuesto 35. Days with no sales produce no line.
            foreach (var renglon in ventas
                .GroupBy(v => new {v.DiaValidacion})
                .Select(g => new RenglonVentaResumen
                {
                    Id = g.Key.DiaValidacion,
                    Operaciones = g.Count(),
                    SubTotal = g.Sum(v => v.SubTotalMonedaMostrar),
                    Descuentos = g.Sum(v => v.DescuentosMonedaMostrar),
                    GranTotalConImpuesto = g.Sum(v => v.GranTotalMonedaMostrar),
                    GranTotalSinImpuesto = g.Sum(v => v.GranTotalSinImpuestoMonedaMostrar),

                    Cantidades = new Cantidades
                    {
                        Piezas = g.Sum(v => v.TotalUnidadesSimples), 
                        Kilos = g.Sum(v => v.TotalUnidadesKilos) 
                    }
                })
                .OrderBy(r => r.Id))
            {
                // Lines are added in ascending day order.
                reporte.Add(renglon);
            }

            reporte.CargadoOk = true;
            reporte.Info.Titulo = Res.Texto.ReporteResumenVentasTitulo;
            // The summary names the period on one line and the currency actually used for the
            // amounts on the next.
            reporte.Info.Sumario = $"{Parametros.RangoFecha.DescripcionPeriodo}\n" + string.Format(Res.Texto.MontoExpresadoEn, moneda.Id);

            return reporte;
        }
    }
}
