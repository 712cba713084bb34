/*
 * Closes the bank side of a cash-register shift by tagging its existing bank movements and adding
 * new ones built from the shift's closing view. Bank movements linked from the shift's BCORET and
 * BCODEP cash movements get the negated shift id and the transport batch code. The closing view is
 * read once and split three ways: point-of-sale rows are grouped and posted net of commission and
 * withholding, cash rows are grouped per account, currency and direction, and transfer rows are
 * posted one per row. All changes stay tracked on the context until the single save at the end.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Cuentas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Tipos;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos {
    public static partial class CajaYBancosFactory {


        /// <summary>
        /// Works on registroJornada.MovimientoCaja in memory, so that collection must already be
        /// loaded by the caller or no existing bank movements get tagged.
        /// </summary>
        private static async Task ConciliarJornadaBancos(MivonexInvContext contextoMivonex, Compania compania, UsuarioDbMivonex usuario, int codigoLote, JornadaCaja registroJornada, CancellationToken cancellationToken = default) {

            #region Resto de los movimientos bancarios de la jornada de caja
            var movimientosCajaBancos = registroJornada.MovimientoCaja.Where(m => m.IdOperacionCaja == "BCORET" || m.IdOperacionCaja == "BCODEP").ToList();

            foreach (var movimientoCaja in movimientosCajaBancos)
                (await contextoMivonex.MovimientoBancos.Where(b => b.IdMovimiento == movimientoCaja.IdMovimientoBanco && b.IdCaja == null).ToListAsync(cancellationToken)).ForEach(lb => {
                    // The negated shift id is the same IdCaja value stamped on every movement
                    // created below.
                    lb.IdCaja = -registroJornada.IdJornada;
                    lb.IdLoteTransporte = codigoLote;
                });
            #endregion Resto de los movimientos bancarios de la jornada de caja

            #region Movimientos bancarios a cuentabancaria del punto de venta
            // Loaded once and reused in memory by the point-of-sale, cash and transfer sections.
            var vistaJornadaCerrada = await contextoMivonex.VistaCierreDeCaja.Where(v => v.IdJornada == registroJornada.IdJornada).ToListAsync(cancellationToken);
            // Commission rate, withholding rate and concept are part of the key, so every row in a
            // group shares the same rates and one movement per group can carry them.
            vistaJornadaCerrada.Where(m => m.BancoEsPuntoDeVenta ?? false).ToList().GroupBy(g => new {
                g.IdPuntoVenta,
                g.CuentaBancariaDestinoPunto,
                g.MonedaParaCierre,
                g.PuntoRetencionIslr,
                g.PuntoComision,
                g.PuntoConceptoRetencionIslr,
                g.Entrada
            }).ToList().ForEach(o => {
                var movimientoBancario = new MovimientoBancos() {
                    IdOperacionBanco = "POS", // Propia de la jornada de punto de venta
                    Monto = o.Sum(s => s.MontoParaCierre ?? 0),
                    IdCaja = -registroJornada.IdJornada,
                    IdLoteTransporte = codigoLote,
                    IdCb = o.Key.CuentaBancariaDestinoPunto,
                    Fecha = registroJornada.FechaCierre,
                    IdCompania = compania.CodigoCompania,
                    IdSedeCompania = compania.CodigoSede,
                    MonedaTransaccion = o.Key.MonedaParaCierre,
                    Entrada = o.Key.Entrada,
                    RealizadoPor = usuario.Login,
                };


                // Example: a group summing 1000 with rate 0.02 gives BaseComision 1000 and
                // MontoComision 20.
                if (o.Key.PuntoComision is decimal comisionPorcentaje) {
                    movimientoBancario.BaseComision = movimientoBancario.Monto ?? 0;
                    movimientoBancario.MontoComision = (movimientoBancario.Monto ?? 0) * (o.Key.PuntoComision ?? 0);
                }
                // Withholding is only computed when the point has both a concept and a rate.
                if (o.Key.PuntoConceptoRetencionIslr != null) {
                    if (o.Key.PuntoRetencionIslr is decimal porcentajeRetencion) {
                        // The withholding base is the gross amount minus the commission: 1000 - 20
                        // = 980, and a rate of 0.01 gives Retencion 9.8.
                        movimientoBancario.BaseRetencion = movimientoBancario.Monto - movimientoBancario.MontoComision;
                        movimientoBancario.Retencion = (movimientoBancario.BaseRetencion ?? 0) * (o.Key.PuntoRetencionIslr ?? 0);
                    }
                }
                // Built before Monto is reduced, so the text records the gross amount (1000.00 in
                // the example).
                movimientoBancario.InfoAdic = $"{o.Key.IdPuntoVenta} #{registroJornada.IdJornada} Caja: {registroJornada.IdCaja} Monto: {movimientoBancario.Monto:N2}";
                // Monto becomes the net credited amount: 1000 - 20 - 9.8 = 970.2.
                movimientoBancario.Monto = (movimientoBancario.Monto ?? 0) - movimientoBancario.MontoComision - movimientoBancario.Retencion;
                contextoMivonex.Add(movimientoBancario);
            });
            #endregion Movimientos bancarios a cuentabancaria del punto de venta

            #region Movimientos de salida y entrada de efectivo a las cuentas

            #region Conseguir cuentas definidas para depositar y retirar efectivo
            // Accounts flagged RecibeDesdeCaja sort first, so the FirstOrDefault fallbacks below
            // prefer them among accounts of the same currency.
            var preferenciasCuentasBancarias = await contextoMivonex.CuentasBancos.OrderByDescending(c => c.RecibeDesdeCaja).ToListAsync(cancellationToken);
            var cuentasBancos = preferenciasCuentasBancarias;
            #endregion Conseguir cuentas definidas para depositar y retirar efectivo

            vistaJornadaCerrada.Where(m => m.BancoEsCash ?? false).ToList().GroupBy(g => new {
                g.CuentaBancariaDestinoTrf,
                g.MonedaParaCierre,
                g.Entrada
            }).ToList().ForEach(o => {
                // Inflow groups become DEPEFE deposits and outflow groups become RET withdrawals.
                var movimientoBancario = new MovimientoBancos() {
                    IdOperacionBanco = o.Key.Entrada ? "DEPEFE" : "RET",
                    Monto = o.Sum(s => s.MontoParaCierre ?? 0),
                    IdCaja = -registroJornada.IdJornada,
                    IdLoteTransporte = codigoLote,
                    IdCb = o.Key.CuentaBancariaDestinoTrf,
                    Fecha = registroJornada.FechaCierre,
                    IdCompania = compania.CodigoCompania,
                    IdSedeCompania = compania.CodigoSede,
                    MonedaTransaccion = o.Key.MonedaParaCierre,
                    Entrada = o.Key.Entrada,
                    RealizadoPor = usuario.Login,
                };
                // Rows with no target account fall back to the first account in the movement's
                // currency; if none matches, IdCb stays null.
                if (movimientoBancario.IdCb == null)
                    movimientoBancario.IdCb = cuentasBancos.FirstOrDefault(cb => cb.Moneda == movimientoBancario.MonedaTransaccion)?.IdCb;
                movimientoBancario.Monto ??= 0;
                movimientoBancario.InfoAdic = $"CASH JORNADA CAJA #{registroJornada.IdJornada} Caja: {registroJornada.IdCaja}";
                contextoMivonex.Add(movimientoBancario);
            });
            // Transfers are not grouped: each view row produces its own DEPTRA (inflow) or TRA
            // (outflow) movement.
            vistaJornadaCerrada.Where(m => m.BancoEsTransferencia ?? false).ToList().ForEach(o => {
                var movimientoBancario = new MovimientoBancos() {
                    IdOperacionBanco = o.Entrada ? "DEPTRA" : "TRA",
                    Monto = o.MontoParaCierre ?? 0,
                    IdCaja = -registroJornada.IdJornada,
                    IdLoteTransporte = codigoLote,
                    IdCb = o.CuentaBancariaDestinoTrf,
                    Fecha = registroJornada.FechaCierre,
                    IdCompania = compania.CodigoCompania,
                    IdSedeCompania = compania.CodigoSede,
                    MonedaTransaccion = o.MonedaParaCierre,
                    Entrada = o.Entrada,
                    RealizadoPor = usuario.Login,
                };
                // Same currency fallback as cash, using the preference order loaded above.
                if (movimientoBancario.IdCb == null)
                    movimientoBancario.IdCb = cuentasBancos.FirstOrDefault(cb => cb.Moneda == movimientoBancario.MonedaTransaccion)?.IdCb;
                movimientoBancario.Monto ??= 0;
                movimientoBancario.InfoAdic = $"CASH JORNADA CAJA #{registroJornada.IdJornada} Caja: {registroJornada.IdCaja}";
                contextoMivonex.Add(movimientoBancario);
            });

            #endregion Movimientos de salida y entrada de efectivo a las cuentas

            // The tags on existing movements and all new movements are persisted together here;
            // nothing is written if the method stops earlier.
            await contextoMivonex.SaveChangesAsync(cancellationToken);
        }

    }
}
