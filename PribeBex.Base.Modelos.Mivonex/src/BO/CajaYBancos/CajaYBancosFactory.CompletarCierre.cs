/*
 * Closes a cash box by grouping its open cash movements into a new day record (JornadaCaja) and
 * recording closing movements for each nonzero balance line. The box state from GetEstadoCaja
 * supplies the balance check, the last closure code and the per-line balance (Cuadre). Changes are
 * saved twice: first to insert the day and its movements, then to write the generated movement
 * keys into the closing amounts. Bank reconciliation for the day runs after both saves, and the
 * state of the closed day is returned.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.LoteTransporte;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos.CierreJornadaSummary;
using static PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos.MontoMonedaMedioPagoCierreCaja;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos
{
    public static partial class CajaYBancosFactory
    {
        /// <summary>
        /// Returns null when there are no open movements or the day ends with IdJornada 0;
        /// otherwise returns the state of the newly closed day.
        /// </summary>
        public static async Task<CierreDeCaja> CerrarCaja(MivonexInvContext contextoDb, Compania compania, string codigoCaja, UsuarioDbMivonex usuario, CancellationToken cancellationToken)
        {
            var estadoCaja = await GetEstadoCaja(contextoDb, compania, null, codigoCaja, true, cancellationToken);
            // A negative local-currency balance blocks the closure before anything is queried or
            // added.
            if (estadoCaja.SaldoMonedaLocal < 0)
            {
                throw new SaldoNegativoCajaExcepcion();
            }
            // The query is composable and not run until ToListAsync, so the conditions added below
            // become part of the same database query.
            var jornadasNoCerradas = contextoDb.MovimientoCaja.Where(c => ( c.IdCompania == compania.CodigoCompania ) && ( c.IdSedeCompania == compania.CodigoSede ) && ( c.IdCaja == codigoCaja ) && ( c.IdJornada == null ));
            if (estadoCaja.CodigoUltimoCierre != null)
            {
                var codigoCierre = estadoCaja.CodigoUltimoCierre.GetValueOrDefault();
                // Only movements after the last closure are picked up; for example, with a last
                // closure code of 500, an open movement with IdMovimiento 499 stays out of this
                // day.
                jornadasNoCerradas = jornadasNoCerradas.Where(m => m.IdMovimiento > codigoCierre);
            }
            jornadasNoCerradas = jornadasNoCerradas.OrderBy(o => o.IdMovimiento);
            var codigoLote = await contextoDb.LoteTransporteActual(compania, cancellationToken);
            // These tracked entities are changed in memory and saved with the new day by
            // SaveChangesAsync.
            var movimientosMedioDePago = await jornadasNoCerradas.ToListAsync(cancellationToken);
            // With no open movements nothing is added or saved and the method returns null.
            if (movimientosMedioDePago.Count > 0)
            {
                var registroJornada = new JornadaCaja
                {
                    IdCaja = codigoCaja,
                    CierreRealizadoPor = usuario.Login,
                    IdCompania = compania.CodigoCompania,
                    IdSedeCompania = compania.CodigoSede,
                    IdLoteTransporte = codigoLote,
                    MonedaTransaccion = compania.CodigoMoneda,
                    NombreCajero = usuario.Login,
                    FechaApertura = movimientosMedioDePago.Min(m => m.Fecha),
                    FechaCierre = FechaDb.FechaActual(contextoDb),
                };
                contextoDb.Add(registroJornada);
                movimientosMedioDePago.ForEach(mp => 
                {
                    mp.IdJornadaNavigation = registroJornada;
                });
                // These counts read the open movements loaded above, so the
                // CIERRE movements added below are not included in them.
                registroJornada.NumeroMovimientos = movimientosMedioDePago.Count;
                registroJornada.TotalCompras = movimientosMedioDePago.Where(m => m.IdCompra != null).Count();
                registroJornada.TotalVentas = movimientosMedioDePago.Where(m => m.IdVenta != null).Count();
                registroJornada.TotalMc = movimientosMedioDePago.Where(m => m.IdMovimientoCuenta != null).Count();
                var montosCierre = new List<(MontoMonedaPolitica Monto, MovimientoCaja Movimiento)>();
                // Balance lines with a zero amount get no closing movement.
                estadoCaja.Cuadre.Where(c => c.Monto.Monto != 0).ToList().ForEach(cc =>
                {

                    var nuevoMovimiento = new MovimientoCaja
                    {
                        Fecha = FechaDb.FechaActual(contextoDb),
                        IdCompania = compania.CodigoCompania,
                        IdSedeCompania = compania.CodigoSede,
                        IdCaja = codigoCaja,
                        IdOperacionCaja = "CIERRE",
                        MonedaTransaccion = compania.CodigoMoneda,
                        IdFormaDePago = EnumFormaDePago.Efectivo,
                        Entrada = false,
                        RealizadoPor = usuario.Login,
                        IdLoteTransporte = codigoLote,
                        Monto = 0,
                    };
                    // The movement is added with Monto 0 and gets its amount from the copied
                    // balance line below.
                    contextoDb.Add(nuevoMovimiento);
                    nuevoMovimiento.IdJornadaNavigation = registroJornada;
                    // Copies the balance line's amount, payment form, currency and exchange data
                    // into a new record that is linked to its closing movement.
                    MontoMonedaPolitica nuevoMovimientoEnMonedaIngreso = new MontoMonedaPolitica
                    {
                        Monto = cc.Monto.MontoMonedaPolitica.Monto,
                        FormaDePago = cc.Monto.MontoMonedaPolitica.FormaDePago,
                        TipoMonedaSistema = cc.Monto.MontoMonedaPolitica.TipoMonedaSistema,
                        CodigoMoneda = cc.Monto.MontoMonedaPolitica.CodigoMoneda,
                        ValorCambio = cc.Monto.MontoMonedaPolitica.ValorCambio,
                        CodigoEquivalenciaRedondeo = cc.Monto.MontoMonedaPolitica.CodigoEquivalenciaRedondeo,
                        CodigoCierre = nuevoMovimiento.IdMovimiento,
                        DescripcionCierre = $"{usuario.Login} ({DateTime.Now})",
                        EsDiferenciaSistema = cc.EsDiferenciaSistema,
                    };
                    nuevoMovimiento.Monto = nuevoMovimientoEnMonedaIngreso.Monto;
                    contextoDb.Add(nuevoMovimientoEnMonedaIngreso);
                    montosCierre.Add((nuevoMovimientoEnMonedaIngreso, nuevoMovimiento));
                    nuevoMovimiento.Monto = nuevoMovimientoEnMonedaIngreso.Monto;
                });
                // One extra zero-amount CIERRE movement is always added to the day, even when
                // every balance line is zero.
                var movimientoCierre = new MovimientoCaja
                {
                    Fecha = FechaDb.FechaActual(contextoDb),
                    IdCompania = compania.CodigoCompania,
                    IdSedeCompania = compania.CodigoSede,
                    IdCaja = codigoCaja,
                    IdOperacionCaja = "CIERRE",
                    MonedaTransaccion = compania.CodigoMoneda,
                    IdFormaDePago = "EFE",
                    Entrada = false,
                    RealizadoPor = usuario.Login,
                    IdLoteTransporte = codigoLote,
                    Monto = 0,
                };
                contextoDb.Add(movimientoCierre);
                movimientoCierre.IdJornadaNavigation = registroJornada;
                // Inserts the day, links the loaded movements to it and adds the closing movements
                // and amounts; after this, the store-generated IdMovimiento values are available.
                await contextoDb.SaveChangesAsync(cancellationToken);
                if (montosCierre.Count > 0)
                {
                    // Each amount is paired with its own movement in montosCierre, so each
                    // CodigoCierre gets the key of the matching closing movement.
                    montosCierre.ForEach(p => p.Monto.CodigoCierre = p.Movimiento.IdMovimiento);
                    await contextoDb.SaveChangesAsync(cancellationToken);
                }
                // Runs after both saves, so the day already has its generated IdJornada.
                await CajaYBancosFactory.ConciliarJornadaBancos(contextoDb, compania, usuario, codigoLote, registroJornada, cancellationToken);
                if (registroJornada.IdJornada != 0)
                {
                    // The state is read by day id with the box code set to null, which gives the
                    // balance of the day that was just closed.
                    return await GetEstadoCaja(contextoDb, compania, registroJornada.IdJornada, null, true, cancellationToken);
                }
            }
            return null;
        }
    }
}
