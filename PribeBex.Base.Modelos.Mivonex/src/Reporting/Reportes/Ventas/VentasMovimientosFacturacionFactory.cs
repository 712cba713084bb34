/*
 * Builds sales-movement reports in three variants, each a thin subclass of VentasMovimientoFactory
 * that only fixes the arguments of the base Generar overload. A caller creates one with company,
 * user and currency plus either a single day or a from/to date range, and both constructors only
 * forward these to the base. Calling Generar with a context then runs the shared base logic with
 * the preset filter values, passing the cancellation token through, and returns its
 * ReporteVentasMovimientos.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas
{
    public class VentasMovimientosPedidosPendientesFactory : VentasMovimientoFactory
    {
        /// <summary>
        /// Single-day form; the range constructor below differs only in taking FechaDesde and
        /// FechaHasta, and each class repeats this same pair.
        /// </summary>
        public VentasMovimientosPedidosPendientesFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia, moneda)
        {
        }

        public VentasMovimientosPedidosPendientesFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta, moneda)
        {
        }

        public override async Task<ReporteVentasMovimientos> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            // Filters on the creation date and the Pedido document type; the three flags are false
            // and the nullable argument is null, which is what sets this variant apart from the
            // web-order one.
            return await Generar(context, RestriccionCampoFechaVenta.FechaCreacion, Parametros.Vendedor, false, false, false, null, PribeBex.Base.Tipos.Documentos.TiposDocumentosCorrelativo.Pedido, cancellationToken);
        }
    }

    public class VentasMovimientosPedidosWebFactory : VentasMovimientoFactory
    {
        public VentasMovimientosPedidosWebFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia, moneda)
        {
        }

        public VentasMovimientosPedidosWebFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta, moneda)
        {
        }

        public override async Task<ReporteVentasMovimientos> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            // Uses the same date field as pending orders, but the third flag and the nullable
            // argument are true and the document type is PedidoWeb.
            return await Generar(context, RestriccionCampoFechaVenta.FechaCreacion, Parametros.Vendedor, false, false, true, true, PribeBex.Base.Tipos.Documentos.TiposDocumentosCorrelativo.PedidoWeb, cancellationToken);
        }
    }

    public class VentasMovimientosValidosFactory : VentasMovimientoFactory
    {
        public VentasMovimientosValidosFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia, moneda)
        {
        }

        public VentasMovimientosValidosFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta, moneda)
        {
        }

        public override async Task<ReporteVentasMovimientos> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            // Filters by validation date instead of creation date, sets the first flag and selects
            // Factura documents.
            return await Generar(context, RestriccionCampoFechaVenta.FechaValidacion, Parametros.Vendedor, true, false, false, null, PribeBex.Base.Tipos.Documentos.TiposDocumentosCorrelativo.Factura, cancellationToken);
        }
    }
}
