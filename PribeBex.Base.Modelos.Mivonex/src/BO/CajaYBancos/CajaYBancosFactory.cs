/*
 * Serves the point-of-sale till: it reports the payment forms, rates and currencies available at
 * an open till, rebuilds the payment lines stored for a sale or purchase, and computes and saves a
 * till closing. To read payments, GetPagoCajaVenta and GetPagoCajaCompra load cash movements and
 * hand them to GetPagoCaja, which maps each one through GetMedioDePago and GetCuentaBancaria. For
 * closings, GetEstadoCaja reads rows of the closing view, files them into sections through the two
 * fill helpers, and then calls TotalizarCaja to sum them. GetUltimoEstadoCaja and CerrarCaja both
 * build on GetEstadoCaja. The methods keep no shared state and work only on the contexts passed
 * in.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Db.Document;
using PribeBex.Base.Modelos.Mivonex.Ger.Dto;
using PribeBex.Base.Modelos.Mivonex.Ger.Factory;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Utils.Constantes;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using PribeBex.Prime.Extensions;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.ObjectModel;
using Moneda = PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda;
using TArea = System.Threading.Tasks.Task;
using TCultureInfo = System.Globalization.CultureInfo;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos
{
    public static partial class CajaYBancosFactory
    {
        /// <summary>
        /// Gathers what a payment screen needs for the till codigoCaja: the day's rates, local and
        /// till currencies, the payment forms usable for change, and the till balance. It throws
        /// when the user has no unfinished till opening, the opening has no currency, no workday is
        /// open, or codigoCaja is not among the company's open tills.
        /// </summary>
        public static async Task<InfoPagoValidacion> ProcesoContexto_MediosDePagoDisponibles(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, Compania compania, string codigoCaja)
        {
            CajaAbierta? tablaCajaApertura = null;
            List<JornadaCaja> tablaJornada = null;
            List<CajaAbierta> tablaCajasAbiertas = null;

            // The user's login is the key that matches the till opening to the current user.
            UsuarioDbMivonex? usuarioActual = await UsuarioDbMivonex.GetUsuarioActualAsync(contextoSecurity);
            // The three lookups run one after another, each awaited before the next starts: two of
            // them share contextoDb, which runs one operation at a time.
            tablaCajaApertura = await contextoSecurity.CajaApertura.Where(ca => ca.IdUsuario == usuarioActual.Login && ca.IdEmpresa == compania.CodigoCompania && ca.Finalizado== BaseConstantes.NO && ca.SedeConfig == compania.CodigoSede).FirstOrDefaultAsync();
            tablaJornada = await contextoDb.JornadaCaja.AsNoTracking().Where(t => t.IdCompania == compania.CodigoCompania && t.IdSedeCompania == compania.CodigoSede).ToListAsync();
            tablaCajasAbiertas = await contextoDb.CajaAbierta.AsNoTracking().Where(t => t.IdCompania == compania.CodigoCompania && t.IdSedeCompania == compania.CodigoSede).ToListAsync();

            #region [ Moneda ]
            // The company's default currency becomes the local currency of the result and the
            // description copied onto each rate.
            Moneda monedaDefecto = await Moneda.ObtenerMonedaDefecto(contextoSecurity);
            // An unfinished opening for this user, company and site must exist, or nothing after
            // this point has a till to work with.
            tablaCajaApertura.ThrowIfNull("No existe una caja pertinente para este usuario, en esta empresa.");
            tablaCajaApertura!.CodigoMonedaSecundaria.ThrowIfNullOrWhiteSpace($"No se ha indicado la moneda de apertura para la caja: {tablaCajaApertura.NumeroCaja}");


            // The opening's secondary currency code is resolved to the till's foreign currency and
            // used as both MonedaExtranjera and MonedaCaja.
            Moneda monedaCajaApertura = await Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, tablaCajaApertura!.CodigoMonedaSecundaria!);
            #endregion
            #region logica pago con vuelto
            // The query is awaited here, before the rate lookup below uses the same context. Credit
            // is left out, and the order puts forms that allow change first, then physical forms.
            var proxFormaDePagoVuelto = await contextoDb.FormasDePago
                .AsNoTracking()
                .Where(t => t.IdMivonex == BaseConstantes.NO.ToString()
                && t.IdCrm != PribeBex.Base.Modelos.Crm.Constantes.ModuleCacheConstants.Forma_De_Pago_Credito)
                .OrderByDescending(t => t.PermiteVuelto).ThenBy(t => t.Fisico) // Primero las que permiten vuelto, luego las de tipo fisico
                .ToListAsync();
            #endregion
            #region [ Dinero ]
            // Rates are fetched after the payment-form query has completed, so contextoDb is never
            // used by two queries at once.
            List<ECotizacionIntracompania> proxCotDia = await GerUtilidades.ObtenerCotizacionesDia(contextoDb);

            // Runs on a separate task and sets each rate's DescripcionBolivares to the default
            // currency's description, on the same rate objects that are later cast into Factores.
            Task tDesCot = TArea.Factory.StartNew(() =>
            {
                foreach (var cotD in proxCotDia)
                {
                    cotD.DescripcionBolivares = monedaDefecto.DescripcionMoneda;
                }
            });

            // All() is true for an empty list, so a site with no workday rows throws here just as
            // one whose every workday has both a closing date and a closing time does.
            if (tablaJornada.All(t => t.FechaCierre != null && t.HoraCierre != null))
                throw new Exception("Debe Aperturar jornada en el sistema");
            #endregion

            // Searches the open tills already loaded in memory; if codigoCaja matches none of
            // them, ThrowIfNull stops the call.
            CajaAbierta? cajaSeleccionada = tablaCajasAbiertas.FirstOrDefault(t => t.Caja == codigoCaja);
            cajaSeleccionada.ThrowIfNull();

            // Both change flags start as false. MontoCaja falls back to 0 when the selected till
            // has no current balance.
            return new InfoPagoValidacion()
            {
                Referencia = new ReferenciaMonetaria()
                {
                    Factores = proxCotDia.Select(cot =>
                        (Factor)cot
                    ).ToList(),
                    MonedaLocal = monedaDefecto,
                    MonedaExtranjera = monedaCajaApertura
                },
                RequiereOVueltoAcumulado = false,
                FormasDePagoVuelto= proxFormaDePagoVuelto.Select(t=> new MedioDePagoVueltoModel(t)).ToList(),
                RequiereVuelto = false,
                CajaValida = tablaCajaApertura != null || tablaJornada.All(t => t.FechaCierre != null && t.HoraCierre != null),
                MontoCaja = cajaSeleccionada.SaldoActual.GetValueOrDefault(),
                MonedaCaja = monedaCajaApertura,
                MonedaCompania = monedaDefecto
            };
        }
        #region [ Pago ]

        #region [ GetMedioDePago ]
        /// <summary>
        /// Turns a payment-form row into a MedioDePago, or returns null when the row is null. The
        /// integer flags count as true only when they equal 1, so 0, 2 or any other value reads as
        /// false.
        /// </summary>
        public static async Task<MedioDePago?> GetMedioDePago(MivonexSecurityContext contextoSecurity, FormasDePago? registroFormaDePago, Compania? compania, CancellationToken cancellationToken = default)
        {
            if (registroFormaDePago != null)
            {
                // A currency is looked up only when the form names a foreign currency; a blank
                // code leaves Moneda null, despite the null-forgiving operator below.
                Moneda? moneda = string.IsNullOrWhiteSpace(registroFormaDePago.MonedaExtranjera) ? null : await Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, registroFormaDePago.MonedaExtranjera!, cancellationToken);
                return new MedioDePago()
                {
                    Id = registroFormaDePago.IdFormaDePago,
                    Nombre = registroFormaDePago.Descripcion,
                    RequiereBanco = registroFormaDePago.RequiereBanco == 1,
                    RequiereInfo = registroFormaDePago.RequiereInfo == 1,
                    RequiereNumero = registroFormaDePago.RequiereNumero == 1,
                    RequiereTarjeta = registroFormaDePago.RequiereTarjeta == 1,
                    Predeterminado = registroFormaDePago.Predeterminado == 1,
                    UtilizaPunto = registroFormaDePago.UtilizaPunto == 1,
                    PermitirVuelto = registroFormaDePago.PermiteVuelto == 1,
                    MontoMaximoVuelto= registroFormaDePago.VueltoMaximo,
                    Fisico = registroFormaDePago.Fisico,
                    Moneda = moneda!
                };
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Maps a bank-account row to a CuentaBancaria, using IdCb as both Id and Nombre, and
        /// returns null for a null row.
        /// </summary>
        public static CuentaBancaria? GetCuentaBancaria(CuentasBancos? registroCuentaBancaria)
        {
            if (registroCuentaBancaria != null)
            {
                return new CuentaBancaria()
                {
                    Id = registroCuentaBancaria.IdCb,
                    Nombre = registroCuentaBancaria.IdCb,
                    Banco = registroCuentaBancaria.IdBanco
                };
            }
            return null;
        }

        #region [ Obtener pago ]
        /// <summary>
        /// Loads every cash movement of the sale without tracking and lets GetPagoCaja rebuild the
        /// payment lines.
        /// </summary>
        public static async Task<PagoCaja> GetPagoCajaVenta(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, int idVenta, CancellationToken cancellationToken = default)
        {
            var registros = await contextoDb.MovimientoCaja.AsNoTracking().Where(c => c.IdVenta == idVenta).ToListAsync(cancellationToken);
            return await GetPagoCaja(contextoDb, contextoSecurity, registros, cancellationToken);
        }

        /// <summary>
        /// Same as the sale variant, but selects the movements by purchase id.
        /// </summary>
        public static async Task<PagoCaja> GetPagoCajaCompra(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, int idCompra, CancellationToken cancellationToken = default)
        {
            var registros = await contextoDb.MovimientoCaja.AsNoTracking().Where(c => c.IdCompra == idCompra).ToListAsync(cancellationToken);
            return await GetPagoCaja(contextoDb, contextoSecurity, registros, cancellationToken);
        }

        /// <summary>
        /// Rebuilds one payment line per movement, in the order the movements arrive; an empty list
        /// gives a PagoCaja with no lines.
        /// </summary>
        private static async Task<PagoCaja> GetPagoCaja(MivonexInvContext contextoMivonex, MivonexSecurityContext contextoSecurity, List<MovimientoCaja> registros, CancellationToken cancellationToken = default)
        {
            var renglones = new List<FormaDePagoRenglon>();
            // All payment forms and bank accounts are read once and then matched in memory, so a
            // sale with many movements does not query the database once per line.
            var tablaFormasDePago = await contextoMivonex.FormasDePago.AsNoTracking().ToListAsync(cancellationToken);
            var tablaCuentasBancos = await contextoMivonex.CuentasBancos.AsNoTracking().ToListAsync(cancellationToken);

            foreach (var registro in registros)
            {
                // An unknown IdFormaDePago yields null here, and GetMedioDePago then returns a
                // null MedioDePago for that line.
                var formaDePago = tablaFormasDePago.FirstOrDefault(f => f.IdFormaDePago == registro.IdFormaDePago);
                var pago = new FormaDePagoRenglon
                {
                    MedioDePago = await GetMedioDePago(contextoSecurity, formaDePago, null, cancellationToken),
                    Monto = registro.Monto,
                    TasaDeCambio = TasaDeCambio.NuevaTasaDeCambio(registro.MonedaExtranjeraTasaDeCambio, registro.MonedaExtranjera),
                    EsVuelto = registro.EsVuelto == 1,
                    Numero = registro.Documento,
                };
                // A point-of-sale terminal is attached only when the movement records one.
                if (!string.IsNullOrWhiteSpace(registro.IdPuntoVenta))
                {
                    pago.Punto = new PuntoBancario()
                    {
                        idFormaDePago = registro.IdFormaDePago,
                        idPunto = registro.IdPuntoVenta,
                    };
                }
                // A destination account is attached only when the movement names one, and it stays
                // null if that id is not among the loaded accounts.
                if (!string.IsNullOrWhiteSpace(registro.Cbdestino))
                {
                    pago.Cuenta = GetCuentaBancaria(tablaCuentasBancos.FirstOrDefault(c => c.IdCb == registro.Cbdestino));
                }
                renglones.Add(pago);
            }
            return new PagoCaja()
            {
                Renglones = new ObservableCollection<FormaDePagoRenglon>(renglones)
            };
        }
        #endregion
        #endregion

        #region CIERRE DE CAJA

        /// <summary>
        /// TotalJornada is filled before TotalCaja because it is then passed as one of TotalCaja's
        /// sources; swapping the order would leave ingresos and egresos out of the till total. The
        /// dollar till total draws only on the two dollar sections.
        /// </summary>
        private static void TotalizarCaja(CierreDeCaja cierreDeCaja)
        {
            TotalesPorMonedaModel.Acumular(cierreDeCaja.TotalJornada, cierreDeCaja.Ingresos);
            TotalesPorMonedaModel.Acumular(cierreDeCaja.TotalJornada, cierreDeCaja.Egresos);

            TotalesPorMonedaModel.Acumular(cierreDeCaja.TotalCaja, cierreDeCaja.Fondeos);
            TotalesPorMonedaModel.Acumular(cierreDeCaja.TotalCaja, cierreDeCaja.TotalJornada);
            TotalesPorMonedaModel.Acumular(cierreDeCaja.TotalCaja, cierreDeCaja.Retiros);

            TotalesPorMonedaModel.Acumular(cierreDeCaja.TotalCajaUsd, cierreDeCaja.IngresoCajaUsd);
            TotalesPorMonedaModel.Acumular(cierreDeCaja.TotalCajaUsd, cierreDeCaja.EgresoCajaUsd);
        }

        /// <summary>
        /// Picks the site's workday that sorts first by closing date in descending order and
        /// returns its state across all tills, or null when the site has no workday.
        /// </summary>
        public static async Task<CierreDeCaja?> GetUltimoEstadoCaja(MivonexInvContext contextoDb, Compania compania, CancellationToken cancellationToken = default)
        {
            var ultimaJornada = await contextoDb.JornadaCaja
                .Where(j => j.IdCompania == compania.CodigoCompania && j.IdSedeCompania == compania.CodigoSede)
                .OrderByDescending(j => j.FechaCierre)
                .FirstOrDefaultAsync(cancellationToken);

            if (ultimaJornada != null)
                return await GetEstadoCaja(contextoDb, compania, ultimaJornada.IdJornada, null);

            return null;
        }

        /// <summary>
        /// Builds a CierreDeCaja from the closing view, either for one workday (codigoJornada) or
        /// for rows not yet in a workday, optionally restricted to one till. Each section helper
        /// appends concepts to its own totals model, and the section sums are computed last.
        /// </summary>
        public static async Task<CierreDeCaja> GetEstadoCaja(MivonexInvContext contextoDb, Compania compania, int? codigoJornada, string? codigoCajaAbierta, bool quitarAnulados = true, CancellationToken cancellationToken = default)
        {
            var cierreDeCaja = new CierreDeCaja();
            // Only this company and site's rows: those of the given day, or with no day those not yet
            // in one, of the open till when a till is given; voided rows are left out when asked.
            var registros = await contextoDb.VistaCierreDeCaja.AsNoTracking().Where(c => c.IdCompania == compania.CodigoCompania && c.IdSedeCompania == compania.CodigoSede
                && c.IdJornada == codigoJornada && (codigoCajaAbierta == null || c.IdCaja == codigoCajaAbierta)
                && (!quitarAnulados || !c.Anulado)).ToListAsync(cancellationToken);
            #region balance Monedas
            // The foreign-currency entry and exit balances go straight into TotalJornada, so
            // TotalizarCaja later adds ingresos and egresos on top of them.
            LlenarSeccionBalanceMonedaExtranjera(registros, SeccionCierreDeCaja.OPERACIONES_POR_MONEDA_ENTRADA, cierreDeCaja.TotalJornada);
            LlenarSeccionBalanceMonedaExtranjera(registros, SeccionCierreDeCaja.OPERACIONES_POR_MONEDA_SALIDA, cierreDeCaja.TotalJornada);
            #endregion
            #region Fondeo
            // Funding, other expenses, withdrawals and the dollar sections pass true, so the
            // payment-form id is appended to each concept; sales and purchases pass false and show
            // only the concept.
            LlenarSeccion(registros, SeccionCierreDeCaja.FONDEO, cierreDeCaja.Fondeos, true);
            #endregion
            #region Ventas

            LlenarSeccion(registros, SeccionCierreDeCaja.VENTAS, cierreDeCaja.Ingresos, false);

            #endregion

            #region Compras

            LlenarSeccion(registros, SeccionCierreDeCaja.COMPRAS, cierreDeCaja.Egresos, false);

            #endregion

            #region Otros Egresos

            LlenarSeccion(registros, SeccionCierreDeCaja.OTROS_EGRESOS, cierreDeCaja.EgresosGenerales, true);

            #endregion

            #region Retiro

            LlenarSeccion(registros, SeccionCierreDeCaja.RETIRO, cierreDeCaja.Retiros, true);

            #endregion

            #region CAJA Usd

            LlenarSeccion(registros, SeccionCierreDeCaja.INGRESO_USD, cierreDeCaja.IngresoCajaUsd, true);
            LlenarSeccion(registros, SeccionCierreDeCaja.EGRESO_USD, cierreDeCaja.EgresoCajaUsd, true);


            // Totalling must come after every section is filled, because it reads the concept
            // lists built above.
            TotalizarCaja(cierreDeCaja);

            #endregion

            return cierreDeCaja;
        }

        /// <summary>
        /// Adds one concept per row of the given section, with no grouping. Rows whose
        /// MontoParaCierre is 0 are skipped. A null SeccionCierre becomes -1 before the comparison.
        /// </summary>
        private static void LlenarSeccionBalanceMonedaExtranjera(List<VistaCierreDeCaja> listado, SeccionCierreDeCaja seccion, TotalesPorMonedaModel totalizador)
        {

            var valoresDecimalesLocalesBolivar = listado.Where(l => l.MontoParaCierre != 0 && l.SeccionCierre.GetValueOrDefault(-1) == (int)seccion).ToList();
            totalizador.Conceptos ??= [];
            var conceptosMontos = totalizador.Conceptos;
            valoresDecimalesLocalesBolivar.ForEach(r =>
            {
                // The concept is labelled with the origin foreign currency when there is one,
                // otherwise with the transaction currency. Monto converts the local amount back
                // with the origin rate (for example 3650 at a factor of 36.5 gives 100), and the
                // amount is kept unchanged when no factor is recorded.
                var concepto = new ConceptoMontoModel()
                {

                    CodigoMoneda = r.MonedaExtranjeraTransaccionOrigen ?? r.MonedaTransaccion,
                    Concepto = r.MonedaExtranjeraTransaccionOrigen ?? r.MonedaTransaccion,
                    Monto = r.Monto / (r.MonedaExtranjeraTransaccionOrigenFactorCambio ?? 1),
                    MontoMonedaLocal = r.Monto
                };
                conceptosMontos.Add(concepto);
            });
        }

        /// <summary>
        /// Like the balance helper, but rows of the section that agree on all fourteen key fields
        /// merge into one concept. For example, two sale rows with the same concept and payment
        /// form and closing amounts of 10 and 15 give a single concept with Monto 25.
        /// </summary>
        private static void LlenarSeccion(List<VistaCierreDeCaja> listado, SeccionCierreDeCaja seccion, TotalesPorMonedaModel totalizador, bool incluirFormaDePago)
        {
            // MontoLocal sums the raw Monto of the group, while Monto sums MontoParaCierre.
            var valoresDecimalesLocalesBolivar = listado.Where(l => l.MontoParaCierre != 0 && l.SeccionCierre.GetValueOrDefault(-1) == (int)seccion).ToList()
                .GroupBy(r => new
                {
                    r.EsImpuestoPago,
                    r.Entrada,
                    r.Descripcion,
                    r.IdVentaF,
                    r.IdFormaDePago,
                    r.FactorMonto,
                    r.CpoDescripcionCompra,
                    r.CpoConceptoMc,
                    r.CpoDescripcionPc,
                    r.Concepto,
                    r.MonedaTransaccion,
                    r.MonedaExtranjera,
                    r.SimboloMoneda,
                    r.InfoAdic
                })
                .Select(s => new
                {
                    s.Key.Concepto,
                    MontoLocal = s.Sum(m => m.Monto),
                    Monto = s.Sum(m => m.MontoParaCierre),
                    MedioDePago = s.Key.IdFormaDePago,
                    s.Key.MonedaTransaccion,
                    s.Key.MonedaExtranjera,
                    s.Key.SimboloMoneda
                })
                .ToList();
            // Creates the concept list on first use, so sections filled earlier keep their entries
            // and later calls append to them.
            totalizador.Conceptos ??= [];
            var conceptosMontos = totalizador.Conceptos;
            valoresDecimalesLocalesBolivar.ForEach(r =>
            {
                var concepto = new ConceptoMontoModel()
                {

                    CodigoMoneda = r.MonedaExtranjera ?? r.MonedaTransaccion,
                    Concepto = (incluirFormaDePago ? r.Concepto + " " + r.MedioDePago : r.Concepto).MayusculaInicial(),
                    Monto = r.Monto ?? 0,
                    MontoMonedaLocal = r.MontoLocal,
                };
                conceptosMontos.Add(concepto);
            });
        }

        /// <summary>
        /// Closes the till codigoCaja: it computes the till's state over movements not yet in a
        /// workday, leaving voided ones out, builds a closing document from it and saves that
        /// document. It returns the computed state only when the save reports Valido, and null when
        /// the till is not found or the save is not valid.
        /// </summary>
        public static async Task<CierreDeCaja?> CerrarCaja(MivonexInvContext contextoDb, Compania compania, UsuarioDbMivonex usuario, string codigoCaja, CancellationToken cancellationToken = default)
        {
            // conseguir caja validad 
            var cajaAbierta = await contextoDb.CajaAbierta.AsNoTracking().Where(j => j.IdCompania == compania.CodigoCompania && j.IdSedeCompania == compania.CodigoSede
            && j.Caja == codigoCaja).FirstOrDefaultAsync();

            // The till is matched only by company, site and code, and a missing till returns null
            // rather than throwing.
            if (cajaAbierta == null) { return null; }

            // Passing a null workday picks the rows not yet assigned to one, and passing the till
            // code limits them to this till.
            var cierreDeCaja = await GetEstadoCaja(contextoDb, compania, null, cajaAbierta.Caja, true, cancellationToken);

            TDocumentoMivonex? documentoCaja;

            // The closing is stamped with both the local and the UTC time and the current culture,
            // with empty operation and reference codes and zero peso and dollar withdrawals.
            documentoCaja = DocumentBuilder.Build(contextoDb, contextoDb, DocumentFactory.Mivonex.Builders.Caja.CajaCierreContext.Nuevo()
                        .XCompania(compania)
                        .XUsuario(usuario)
                        .XFechaCierreActual(DateTime.Now)
                        .XFechaCierreActualUtc(DateTime.UtcNow)
                        .XConexionCulture(TCultureInfo.CurrentCulture)
                        .XCaja(cajaAbierta)
                        .XCierre(cierreDeCaja)
                        .XCodigoOperacionPos("")
                        .XCodigoOperacionPago("")
                        .XReferenciaPI("")
                        .XRetiro(0)
                        .XRetiroUsd(0));

            // A builder that yields no document is treated as a failure and raises an exception
            // instead of returning null.
            if (documentoCaja is null)
            {
                throw new Exception("Error al generar el documento de cierre de caja");
            }


            // The UI culture for the save is the thread's current culture, the same one handed to
            // the builder.
            var resultadoBruto = await documentoCaja.GuardarDocumentoAsync(new TConfiguracionGuardado() { CulturaUi = TCultureInfo.CurrentCulture }, cancellationToken);
            if (resultadoBruto.Valido)
            {
                return cierreDeCaja;
            }
            return null;
        }
        #endregion
    }
}
