/*
 * Builds the cash-desk view of payment methods and runs the cash-desk close. Three loaders keep
 * the active payment forms, bank accounts and payment points in shared static caches on
 * ConfiguracioDeContextoManager. The company overload combines those lists with the company's cash
 * desk to build MedioDePago objects with their allowed accounts and points. Two report queries
 * list what is still pending for a cash desk within a date range. CerrarCaja assigns open
 * movements to a new transport lot, writes withdrawal and marker movements, stamps the cash desk,
 * runs cost recalculation procedures and commits, or rolls back and reports the error.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Compartidos.Fecha;
using PribeBex.Base.Modelos.Mivonex.Parametrizacion.CompaniasConfigs;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Tipos;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

public static partial class CajaYBancosFactory
{
    /// <summary>
    /// Reads from the database when recargar is true or the cache is empty; otherwise it returns
    /// the cached list. Only active rows are loaded, newest id first. If the table has no active
    /// rows, the cache stays empty, so every later call queries again.
    /// </summary>
    public static async Task<List<FormasDePago>>
        ObtenerListaMediosDePago(BackOfficeDbContext db, bool recargar = false)
    {
        if (recargar || !ConfiguracioDeContextoManager.CacheMediosDePago.Any())
        {
            List<FormasDePago>
                entidades = await db.FormasDePago.Where(s => s.Activo == true).OrderByDescending(x => x.IdFormaDePago)
                    .ToListAsync();
            ConfiguracioDeContextoManager.CacheMediosDePago = entidades;
            return entidades;
        }

        return ConfiguracioDeContextoManager.CacheMediosDePago;
    }

    /// <summary>
    /// Same cache-or-load pattern as the payment forms, applied to active bank accounts ordered by
    /// IdCb descending.
    /// </summary>
    public static async Task<List<CuentasBancos>>
        ObtenerListaCuentasBancarias(BackOfficeDbContext db, bool recargar = false)
    {
        if (recargar || !ConfiguracioDeContextoManager.CacheCuentasBancarias.Any())
        {
            List<CuentasBancos>
                entidades = await db.CuentasBancos.Where(s => s.Activo == true).OrderByDescending(x => x.IdCb)
                    .ToListAsync();
            ConfiguracioDeContextoManager.CacheCuentasBancarias = entidades;
            return entidades;
        }

        return ConfiguracioDeContextoManager.CacheCuentasBancarias;
    }

    /// <summary>
    /// Same cache-or-load pattern, applied to active payment points ordered by IdPunto descending.
    /// </summary>
    public static async Task<List<PuntosDePago>>
        ObtenerListadoPuntosBancarios(BackOfficeDbContext db, bool recargar = false)
    {
        if (recargar || !ConfiguracioDeContextoManager.CachePuntosBancarios.Any())
        {
            List<PuntosDePago>
                entidades = await db.PuntosDePago.Where(s => s.Activo == true).OrderByDescending(x => x.IdPunto)
                    .ToListAsync();
            ConfiguracioDeContextoManager.CachePuntosBancarios = entidades;
            return entidades;
        }

        return ConfiguracioDeContextoManager.CachePuntosBancarios;
    }

    /// <summary>
    /// The one recargar flag reloads all three shared caches together, so the lists stay consistent
    /// with each other.
    /// </summary>
    public static async Task<List<MedioDePago>> ObtenerListaMediosDePago(Compania compania, BackOfficeDbContext db,
        bool recargar = false)
    {
        List<FormasDePago> mediosDePagoDb = await ObtenerListaMediosDePago(db, recargar);

        List<CuentasBancos>
            cacheListadoCuentasBancarias = await ObtenerListaCuentasBancarias(db, recargar);
        
        List<PribeBex.DataContext.Mivonex.EntitiesInv.PuntosDePago>
            cacheListadoPuntosBancarios = await ObtenerListadoPuntosBancarios(db, recargar);

        // FirstAsync throws if the company has no Cajas row. Only the first cash desk of the
        // company is used, and its linked payment points are loaded for the filtering below.
        Cajas registroCaja = await db.Cajas.Include(x => x.IdPuntoDePago)
            .FirstAsync(s => s.IdCompania == compania.CodigoCompania);
        
        // Nullable database flags become false when null. With no IdMoneda, the payment method
        // takes the company's fundamental currency. BancoRequerido and RequiereBanco are both read
        // from the RequiereBanco column.
        List<MedioDePago> mediosDePago = mediosDePagoDb.Select(s => new MedioDePago
        {
            AfectaArqueo = s.AfectaArqueo != null && (bool)s.AfectaArqueo,
            EnvioAlCierre = s.EnvioAlCierre != null && (bool)s.EnvioAlCierre,
            IdFormaDePago = s.IdFormaDePago,

            Id = s.IdFormaDePago,
            AvisarSiNoSaldoCompleto = s.RequiereAvisoSiIncompleto ?? false,
            Descripcion = s.Descripcion,
            EditarDescripcionManualmente = s.PermiteCrearDescripcionManual ?? false,
            RequiereNumero = s.RequiereNro ?? false,
            NumeroVisibleInicializado = s.AparecenroinicioListado ?? false,
            Moneda = s.IdMoneda == null
                ? MonedasFactory.MonedaFundamental(compania.CodigoMoneda)
                : MonedasFactory.Obtener((string)s.IdMoneda),
            MinimoParaVuelto = (decimal)(s.MinimoParaVuelto ?? 0M),
            BancoRequerido = s.RequiereBanco ?? false,
            EditarVencimientoManualmente = s.SolicitarFechaVencimientoManualmente ?? false,
            RequiereVencimiento = s.RequiereVencimiento ?? false,
            VencimientoVisibleInicializado = s.AparecefechainicioListado ?? false,
            UtilizaConceptoMultiple = s.UtilizaConceptoMultiple ?? false,
            GenerarEfectoEnCobranza = s.GenerarEfectoEnCobranza ?? false,
            MultiplesPorDocumento = s.MultiplesPorDocumento ?? false,
            TituloLibreParaPeriodicidad = s.TituloLibreParaPeriodicidad != null &&
                                          (bool)s.TituloLibreParaPeriodicidad,
            EsEfectivo = s.EsEfectivo,
            RequiereBanco = s.RequiereBanco == true,
            RequiereFecha = s.RequiereFecha == true,
            PermiteVueltoPorMediodePago = s.PermiteVueltoPorMediodepago == true,
            MinimoParaVueltoPorMedioDePago = s.MinimoParaVueltoPorMediodepago ?? 0,
            CodigoAsociadoVentaParaSAP = s.CodigoAsociadoVentaParaSAP,
            CodigoAsociadoCobranzaParaSAP = s.CodigoAsociadoCobranzaParaSAP,
            CodigoAsociadoCompraParaSAP = s.CodigoAsociadoCompraParaSAP,
            CodigoAsociadoPagoParaSAP = s.CodigoAsociadoPagoParaSAP,

            UtilizaPunto = s.UtilizaPunto == true,
            
            CodigoGenericoEntregaMercaderia = s.FormaEntregaMercaderia,
        }).ToList();
        
        // Fills both availability lists on every payment method, giving an empty list rather than
        // null when a feature is off.
        mediosDePago.ForEach((s) =>
        {
            if (s.RequiereBanco)
            {
                // Accounts are matched by currency code only, not by company. Each entry keeps the
                // account's own company code, so callers can tell the companies apart.
                string codigoMoneda = compania.AsegurarCodigoMoneda(((Divisa)s.Moneda)?.CodigoMoneda);
                s.CuentasBancariasDisponibles = cacheListadoCuentasBancarias.Where(m => m.Moneda == codigoMoneda)
                    .Select(x => new ElementoCompania<string>
                    {
                        CodigoCompania = x.IdCompania,
                        Elemento = x.IdCb
                    }).ToList();
            }
            else
            {
                s.CuentasBancariasDisponibles
                    =
                    new
                        List<ElementoCompania<string>
                        >();
            }

            // Points are collected account by account. A point is offered when its payment form is
            // this method and its destination account is the current account.
            if (s.UtilizaPunto)
            {
                s.PuntosDePagoDisponibles = new List<ElementoCompania<string>>();
                cacheListadoCuentasBancarias.ForEach((cb) =>
                {
                    List<PribeBex.DataContext.Mivonex.EntitiesInv.PuntosDePago>
                        porFormaDePagoYCuenta = cacheListadoPuntosBancarios
                            .Where((x) => x.IdFormaDePago == s.Id && x.IdCbdestino == cb.IdCb).ToList();

                    // If the cash desk has no linked points, every matching point is kept.
                    // Otherwise only points linked to the cash desk survive. For example, with
                    // matches P1 and P2 and the desk linked to P2 only, just P2 is added.
                    if (registroCaja.IdPuntoDePago.Count > 0)
                    {
                        porFormaDePagoYCuenta = porFormaDePagoYCuenta.Where((y) =>
                            registroCaja.IdPuntoDePago.Any((r) => r.IdPunto == y.IdPunto)).ToList();
                    }

                    porFormaDePagoYCuenta.ForEach((p) =>
                    {
                        // Each point is tagged with the company of the account it routes to, not
                        // the cash desk's company.
                        s.PuntosDePagoDisponibles!.Add(new ElementoCompania<string>
                        {
                            CodigoCompania = cb.IdCompania,
                            Elemento = p.IdPunto
                        });
                    });
                });
            }
            else
            {
                s.PuntosDePagoDisponibles = new List<ElementoCompania<string>>();
            }
        });

        return mediosDePago;
    }

   

    /// <summary>
    /// Looks up the database definition behind a MedioDePago in the cached payment forms. Returns
    /// null when no active form has that IdFormaDePago.
    /// </summary>
    public static async Task<FormasDePago?> ObtenerDefiniciondeMedioDePago(Compania compania, BackOfficeDbContext db,
        MedioDePago medioDePago,
        bool recargar = false)
    {
        List<FormasDePago> mediosDePago = await ObtenerListaMediosDePago(db, recargar);
        FormasDePago? definicion = mediosDePago.FirstOrDefault(s => s.IdFormaDePago == medioDePago.IdFormaDePago);
        return definicion;
    }

    /// <summary>
    /// Lists item quantities from sales movements (operation types V and SV) whose voucher is
    /// neither voided nor confirmed. Both date bounds are inclusive.
    /// </summary>
    public static async Task<List<CantidadConceptoMontoModel>> ObtenerCantidadesPendientes(Compania compania,
        BackOfficeDbContext db, string idCaja, DateTime desde, DateTime hasta, bool recargar = false)
    {
        // AsEnumerable moves the grouping into memory. Grouping by item and then by unit and
        // description merges different items that share both, so their quantities are added
        // together.
        var res = db.MovimientosIA.Where(s => s.IdCompania == compania.CodigoCompania && s.ComprobanteIssl.Anulado == false
                                                                                    && s.ComprobanteIssl.Confirmado == false
                                                                                    && s.Fecha >= desde &&
                                                                                    s.Fecha <= hasta
                                                                                    && s.IdCaja == idCaja
                                                                                    && s.Item.Codigo != null
                                                                                    && new[] { "V", "SV" }.Contains((string)s.IdOperacionCajaNavigation.TipoOperacion)
            ).Include(x => x.Item)
            .OrderByDescending(s => s.Fecha).AsEnumerable().GroupBy(s => new { s.Item })
            .GroupBy(s => new { s.Key.Item!.IdUnidad, s.Key.Item.DescripcionCompleta }).ToList();

        // Quantities are summed across the inner groups, and the rows are sorted by total
        // quantity, largest first. Unit "DEF" is left out of the concept. Any other unit is
        // prefixed, e.g. unit UN and description Caja gives "UN Caja".
        return res.Select(s => new CantidadConceptoMontoModel
        {
            Cantidad = s.Sum(c => c.Sum(s2 => s2.Cant)),
            Concepto = s.Key.IdUnidad == "DEF" ? s.Key.DescripcionCompleta : s.Key.IdUnidad + " " + s.Key.DescripcionCompleta
        }).OrderByDescending(o => o.Cantidad).ToList();
    }

    /// <summary>
    /// Lists the cash movements in the range that still count as pending values, one row per
    /// movement.
    /// </summary>
    public static async Task<List<CantidadConceptoMontoModel>> ObtenerValoresPendientes(Compania compania, BackOfficeDbContext db, string idCaja, DateTime desde, DateTime hasta, bool recargar = false)
    {
        IQueryable<MovimientoCaja> q = MovimientoCaja.Queriable(db);
        q = q.Where(compania, db);

        q = q.Where(s => s.Fecha >= desde && s.Fecha <= hasta && s.IdCaja == idCaja);

        // Drops ENTREGACAJA and ABIERTO movements only when they have no account, purchase or sale
        // reference. A linked one of those types is still listed.
        q = q.Where(s => (new[] { "ENTREGACAJA", "ABIERTO" }.Contains(s.IdOperacionCaja) && (s.IdMovimientoCuenta == null && s.IdCompra == null && s.IdVenta == null)) == false);

        // Keeps only movements whose operation type has IdCorteYArqueo false.
        q = q.Where(s => s.IdOperacionCajaNavigation.IdCorteYArqueo == false);

        List<MovimientoCaja> movimientos = await q.AsNoTracking().ToListAsync();

        // Each movement counts as 1. The concept appends each present reference, e.g.
        // IdOperacionCaja VENTA with IdVenta 15 gives "VENTA (Nro: 15)".
        return movimientos.Select(s => new CantidadConceptoMontoModel
        {
            Cantidad = 1,
            Concepto = s.IdOperacionCaja + (s.IdMovimientoCuenta != null ? " (Nro: " + s.IdMovimientoCuenta + ") " : "") + (s.IdCompra != null ? " (Nro: " + s.IdCompra + ")" : "") +
                       (s.IdVenta != null ? " (Nro: " + s.IdVenta + ")" : "")
        }).ToList();
    }

    /// <summary>
    /// Every write happens inside one transaction. On success the result carries the lot number. On
    /// any exception the result carries only MensajeError.
    /// </summary>
    public static async Task<CierreDeCaja> CerrarCaja(Compania compania, string codigoCaja, MivonexInvContext contextoDb,
        UsuarioDbMivonex usuario, CancellationToken cancellationToken = default)
    {
        CierreDeCaja salida = new CierreDeCaja();

        await using (IDbContextTransaction transacion = await contextoDb.Database.BeginTransactionAsync(cancellationToken))
        {
            try
            {
                // One lot code groups every movement this close touches or creates, and it is also
                // stamped on the cash desk.
                int codigoLote = await ObtenerCodigoLoteTransporte(contextoDb, cancellationToken);
                JornadaCaja registroJornada = await ObtenerJornadaAbierta(compania, contextoDb, codigoCaja, cancellationToken);

                // Only movements not yet assigned to a lot are taken, so movements from earlier
                // closes keep their lot.
                IQueryable<MovimientoCaja> q = contextoDb.MovimientoCajas.Where(s =>
                    s.IdCompania == compania.CodigoCompania && s.IdCaja == codigoCaja && s.IdLoteTransporte == null);
                List<MovimientoCaja> movimientos = await q.ToListAsync(cancellationToken);
                movimientos.ForEach(m =>
                {
                    m.IdLoteTransporte = codigoLote;
                    m.IdJornadaNavigation = registroJornada;
                });

                List<MontoMonedaMedioDePago> saldosActualmenteEnCajaPorMedioDePago =
                    await ObtenerSaldosPorMedioDePago(compania, contextoDb, codigoCaja, cancellationToken);

                // Zero balances are skipped. This also keeps the exchange-rate division below from
                // dividing by zero.
                saldosActualmenteEnCajaPorMedioDePago.Where(c => c.Monto.Monto != 0).ToList().ForEach(saldo =>
                {
                    // Each nonzero balance becomes an outgoing RETIROCAJA movement in the local
                    // amount, which empties that payment method.
                    MovimientoCaja nuevoMovimiento = new MovimientoCaja
                    {
                        Fecha = FechaDb.FechaActual(contextoDb),
                        IdCompania = compania.CodigoCompania,
                        IdSedeCompania = compania.CodigoSede,
                        IdCaja = codigoCaja,
                        IdOperacionCaja = "RETIROCAJA",
                        MonedaTransaccion = compania.CodigoMoneda,
                        IdFormaDePago = saldo.MedioDePago.Id,
                        Entrada = false,
                        RealizadoPor = usuario.Login,
                        IdLoteTransporte = codigoLote,
                        Monto = saldo.MontoMonedaLocal
                    };
                    contextoDb.Add(nuevoMovimiento);
                    nuevoMovimiento.IdJornadaNavigation = registroJornada;
                    // For foreign balances the rate is local over foreign. For example, 3650 local
                    // for 100 foreign gives 36.5.
                    if (saldo.Monto.Moneda.Id != compania.CodigoMoneda)
                    {
                        nuevoMovimiento.MonedaExtranjera = saldo.Monto.Moneda.Id;
                        nuevoMovimiento.MontoMonedaExtranjera = saldo.Monto.Monto;
                        nuevoMovimiento.MonedaExtranjeraTasaDeCambio = saldo.MontoMonedaLocal / saldo.Monto.Monto;
                    }
                });

                // A zero-amount CIERRO movement marks the close within the lot. Unlike the other
                // new movements, it is not linked to the journal.
                await contextoDb.AddAsync(new MovimientoCaja
                {
                    Fecha = FechaDb.FechaActual(contextoDb),
                    IdCompania = compania.CodigoCompania,
                    IdSedeCompania = compania.CodigoSede,
                    IdCaja = codigoCaja,
                    IdOperacionCaja = "CIERRO",
                    MonedaTransaccion = compania.CodigoMoneda,
                    Entrada = true,
                    RealizadoPor = usuario.Login,
                    IdLoteTransporte = codigoLote,
                    Monto = 0
                });
                // A zero-amount RETIRO movement closes the lot and is linked to the journal. Its
                // date is read back below.
                await contextoDb.AddAsync(new MovimientoCaja
                {
                    Fecha = FechaDb.FechaActual(contextoDb),
                    IdCompania = compania.CodigoCompania,
                    IdSedeCompania = compania.CodigoSede,
                    IdCaja = codigoCaja,
                    IdOperacionCaja = "RETIRO",
                    MonedaTransaccion = compania.CodigoMoneda,
                    Entrada = true,
                    RealizadoPor = usuario.Login,
                    IdLoteTransporte = codigoLote,
                    Monto = 0,
                    IdJornadaNavigation = registroJornada
                });

                // If no cash desk matches, the null-forgiving access throws. The catch block then
                // rolls back and reports the error.
                Cajas registroCaja =
                    contextoDb.Cajas.FirstOrDefault(s => s.IdCompania == compania.CodigoCompania && s.IdCaja == codigoCaja)!;
                registroCaja.IdLoteTransporteCierre = codigoLote;
                registroCaja.FechaCierre = FechaDb.FechaActual(contextoDb);
                registroCaja.UsuarioCierre = usuario.Login;
                
                // Searches the tracked Local set, because the RETIRO row is added but not yet
                // saved. First throws if it is missing.
                MovimientoCaja movimientoCaja = contextoDb.MovimientoCajas.Local.First(s => s.IdCompania == compania.CodigoCompania && s.IdCaja == codigoCaja && s.IdOperacionCaja == "RETIRO" && s.IdLoteTransporte == codigoLote);
                // The cost procedure receives the RETIRO date as text with four fractional-second
                // digits.
                await contextoDb.DbContext.NonQueryWithType<PrecosDeCostoResult>(BaseDeDatos.Conexiones.BaseDeDatosMivonex.NorteNorContextDb, BaseDeDatos.Sps.SpsInvMivonex.SynRecalculoPreciosCosto, parametros: new Dictionary<string, object>()
                {
                    {"@IdCompania", compania.CodigoCompania},
                    {"@IdSede", compania.CodigoSede},
                    {"@Fecha", ((DateTime)movimientoCaja.Fecha!).ToString("yyyy-MM-dd HH:mm:ss.ffff")},
                });
                
                // This cost recalculation call is given a longer command timeout of 1000.
                await contextoDb.DbContext.NonQueryWithType<PrecosDeCostoResult>(BaseDeDatos.Conexiones.BaseDeDatosMivonex.NorteNorContextDb, BaseDeDatos.Sps.SpsInvMivonex.RecalcularCostos, parametros: new Dictionary<string, object>()
                {
                    {"@IdCompania", compania.CodigoCompania},
                    {"@IdSede", compania.CodigoSede},
                }, commandTimeout:1000);
                
                await contextoDb.DbContext.NonQueryWithType<PrecosDeCostoResult>(BaseDeDatos.Conexiones.BaseDeDatosMivonex.NorteNorContextDb, BaseDeDatos.Sps.SpsInvMivonex.RecalcularCostosCero, parametros: new Dictionary<string, object>()
                {
                    {"@IdCompania", compania.CodigoCompania},
                    {"@IdSede", compania.CodigoSede},
                    {"FechaCierre", FechaDb.FechaActual(contextoDb)}
                });

                // Saving happens only after the procedures run, and the commit follows the save.
                // Returning inside the using block still disposes the transaction.
                await contextoDb.SaveChangesAsync();

                await transacion.CommitAsync();

                return new CierreDeCaja()
                {
                    NumeroDeComprobanteTransporte = codigoLote
                };
            }
            catch (Exception e)
            {
                // After the rollback, the error message is returned instead of rethrown. Callers
                // must check MensajeError, because NumeroDeComprobanteTransporte keeps its
                // default.
                await transacion.RollbackAsync();
                salida.MensajeError = e.Message;
            }
        }

        return salida;
    }
}
