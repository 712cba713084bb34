/*
 * Builds the open-accounts view for the restaurant module and saves accounts into it. Generar
 * reads the database using the factory's filter properties: ambiente, table, sale id and mode
 * flags. From those reads it assembles delivery payment methods, the current waiter, transporters,
 * open draft sales, ambientes and tables with their account markers, plus the button boards and
 * account lines when detail is requested. BotoneraNivel serves one level of a board with its
 * breadcrumb path and optional prices, sharing NuevoAmbiente and ConstruirBotonera with Generar.
 * GuardarCuenta writes an account's pending lines through a restaurant sale object, then calls
 * Generar again so the caller receives the refreshed state.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Utils;
using PribeBex.Base.Utils.RawPrint;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Prime;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FechaDb = PribeBex.DataContext.Mivonex.EntitiesInv.FechaDb;
using Personal = PribeBex.DataContext.Mivonex.EntitiesInv.Personal;
using PersonalCompaniaSede = PribeBex.DataContext.Mivonex.EntitiesInv.PersonalCompaniaSede;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant
{
    /// <summary>
    /// Instance state holds the filters that Generar reads; GuardarCuenta reuses them when it
    /// regenerates the view after saving, so they must be set before either call.
    /// </summary>
    public class CuentasAbiertasFactory : Mivonex.BO.ObjetoNegocioMivonexCompaniaBase
    {
        /// <summary>
        /// Versión independiente para CuentasAbiertas
        /// </summary>
        public CuentasAbiertasFactory(Companias.Compania compania, UsuarioDbMivonex usuario) : base(compania)
        {
            ConfiguracionHablador = new Ventas.ConfiguracionHablador();
            UsuarioDbMivonex = usuario;
            PuntoDeVenta = true;
            // With these defaults Generar returns no existing sales; CrearNuevo must be set to
            // false to load open sales, and PuntoDeVenta true limits ambientes to point-of-sale
            // terminals unless an ambiente is given or SoloAmbienteSinMesas is set.
            CrearNuevo = true;
        }

        public ConfiguracionHablador ConfiguracionHablador { get; set; }
        public UsuarioDbMivonex UsuarioDbMivonex { get; private set; }

        /// <summary>
        /// When set, and no sale or table is requested, only point-of-sale sales without a table
        /// are read, and only ambientes without tables are listed.
        /// </summary>
        public bool SoloAmbienteSinMesas { get; set; }
        public string? IdAmbiente { get; set; }
        /// <summary>
        /// Counts as a table request for the placeholder account only when IdAmbiente is also set,
        /// while the sale query uses it on its own.
        /// </summary>
        public string? IdMesa { get; set; }
        /// <summary>
        /// A sale id switches Generar into detail mode and, when existing sales are loaded, limits
        /// the query to that single sale.
        /// </summary>
        public int? IdVenta { get; set; }

        /// <summary>
        /// Listar Cuentas a crear
        /// </summary>
        public bool PuntoDeVenta { get; set; }

        /// <summary>
        /// When true no sales are read and Cuentas starts empty, so at most a placeholder account
        /// can appear.
        /// </summary>
        public bool CrearNuevo { get; set; }

        /// <summary>
        /// Tomar en cuenta a todos los vendedores mientras filtre por mesa o cuenta a cargar.
        /// </summary>
        public bool TodosLosVendedores { get; set; }
        
        /// <summary>
        /// The order of steps matters: the waiter resolved first drives the sale filters, the
        /// ambiente visibility and the per-table availability, and the account list must exist
        /// before tables are marked.
        /// </summary>
        public async Task<CuentasAbiertas> Generar(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Today's date comes from the database clock and is used later when account lines are
            // read.
            DateTime fechaHoy = FechaDb.FechaActual(contextoDb);
            bool permisoModificarCuentasTodosLosVendedores = TodosLosVendedores || UsuarioDbMivonex.TienePermiso(contextoSecurity, ClavesPermisos.RestaurantModificarCuentasTodosVendedores);
            bool ambienteEspecificado = !string.IsNullOrWhiteSpace(IdAmbiente);
            // A table counts only together with an ambiente, because the table is looked up within
            // that ambiente.
            bool mesaEspecificada = ambienteEspecificado && !string.IsNullOrWhiteSpace(IdMesa);
            // Detail mode (a sale, ambiente or table requested) loads boards and account lines and
            // skips the floor-plan table list; without it only tables are listed.
            bool incluirDetalle = IdVenta.HasValue || mesaEspecificada || ambienteEspecificado;

            CuentasAbiertas resultado = new CuentasAbiertas
            {
                ConfiguracionHablador = ConfiguracionHablador
            };

            //Traer medios de pago delivery
            List<FormasDePago> registrosMedios = await contextoDb.FormasDePago
                .Where(m => m.SugeridoEnAmbiente == true)
                .ToListAsync(cancellationToken);

            // Only payment methods flagged SugeridoEnAmbiente become delivery choices, reduced to
            // id and description.
            resultado.MediosDePagoDelivery = registrosMedios
                .Select(m => new MedioDePagoEncabezado
                {
                    Id = m.IdFormaDePago,
                    Nombre = m.Descripcion
                })
                .ToList();

            //Vendedor
            if (string.IsNullOrWhiteSpace(UsuarioDbMivonex?.VendedorAsignado))
            {
                // Without an assigned seller the waiter is the Personal row whose id equals the
                // login; this lookup is synchronous and tracked, unlike the others.
                Personal? p2 = contextoDb.Personal.FirstOrDefault(p2 => p2.IdPersonal == UsuarioDbMivonex.Login);

                if (p2 == null)
                {
                    // When no Personal row matches the login a placeholder code is used, so every
                    // branch here leaves MeseroActual set.
                    resultado.MeseroActual = new Empleado
                    {
                        Codigo = "DEF",
                        Nombre = "DEF"
                    };
                }
                else
                {
                    resultado.MeseroActual = new Empleado
                    {
                        Codigo = p2.IdPersonal,
                        Nombre = p2.Nombre,
                    };
                }
            }
            else
            {
                // The assigned seller code is kept even if no Personal row exists; only the name
                // then stays null.
                Personal? p = await contextoDb.Personal.Where(x => x.IdPersonal == UsuarioDbMivonex.VendedorAsignado).AsNoTracking().FirstOrDefaultAsync(cancellationToken);
                resultado.MeseroActual = new Empleado
                {
                    Codigo = UsuarioDbMivonex.VendedorAsignado,
                    Nombre = p?.Nombre
                };
            }

            //Traer Transportistas
            List<PersonalCompaniaSede> registrosEncontrados = await contextoDb.PersonalCompaniaSede
                                                                            .Include(p => p.IdPersonalNavigation)
                                                                            .Where(pcs => pcs.IdCompania == Compania.CodigoCompania && pcs.IdSedeCompania == Compania.CodigoSede && pcs.EstadoTransportista == 1)
                                                                            .AsNoTracking()
                                                                            .ToListAsync(cancellationToken);

            // Transporters are the staff of the current company and branch with
            // EstadoTransportista 1; the navigation include supplies their names.
            resultado.Transportistas = registrosEncontrados.Select(s => new Empleado()
            {
                Codigo = s.IdPersonal,
                Nombre = s.IdPersonalNavigation.Nombre
            }).ToList();

            //Listar Cuentas
            //Los ambientes se listan en cualquier caso porque incluso cuando se pide detalle se debe recibir los ambientes.
            if (CrearNuevo)
            {
                resultado.Cuentas = new List<Cuenta>();
            }
            else
            {
                // The flag becomes the byte compared with the PuntoDeVenta column, so a table-less
                // view reads point-of-sale sales even when PuntoDeVenta is false.
                byte ParamPuntoDeVenta = (SoloAmbienteSinMesas || PuntoDeVenta).Numero10();
                // Base query: open drafts only (not completed, still a draft, not voided) that
                // belong to an ambiente, with client, branch addresses, user and transporter
                // loaded for the conversion below.
                var consulta = contextoDb.Ventas.Include(x => x.ClientesSedes.IdClienteNavigation)
                            .ThenInclude(cl => cl.ClientesSedes)
                            .ThenInclude(cl => cl.ClientesSedesDirecciones)
                            .Include(p => p.IdUsuarioNavigation)
                            .Include(p => p.TransportistaNavigation)
                            .Where(x => x.VentaRealizada == 0 && x.Borrador == 1 && x.Anulado == 0 && x.PuntoDeVenta == ParamPuntoDeVenta && x.Ambiente != null);

                // A specific sale id takes priority and ignores the table, waiter and table-less
                // filters.
                if (IdVenta != null)
                {
                    consulta = consulta.Where(x => x.IdVenta == IdVenta.Value);
                }
                else if (!string.IsNullOrWhiteSpace(IdMesa) || resultado.MeseroActual == null)
                {
                    // With the permission every open account on the table is read; otherwise only
                    // those whose IdUsuario equals the current waiter's code, so other waiters'
                    // accounts on the same table stay out of the list.
                    if (permisoModificarCuentasTodosLosVendedores)
                    {
                        consulta = consulta.Where(x => x.Mesa == IdMesa);
                    }
                    else
                    {
                        consulta = consulta.Where(x => x.Mesa == IdMesa && x.IdUsuario == resultado.MeseroActual.Codigo);
                    }
                }
                else if (SoloAmbienteSinMesas)
                {
                    // Without a sale or table, the table-less view keeps only sales with no table;
                    // in the remaining case every open draft of the chosen mode is returned.
                    consulta = consulta.Where(x => x.Mesa == null);
                }

                var registros = await consulta.Include(m => m.MonedaTransaccionNavigation)
                                              .ToListAsync(cancellationToken);

                // Each sale is converted with the company and the shared display configuration.
                resultado.Cuentas = registros.Select(s => s.ACuenta(Compania, resultado.ConfiguracionHablador)).ToList();
            }

            //Ambientes
            IQueryable<Ambientes> consultaAmbientes = contextoDb.Ambientes
                            .Include(a => a.Mesas)
                            .Where(a => a.Activo == 1)
                            .OrderBy(a => a.Orden);

            // Priority of the ambiente filter: an explicit ambiente wins, then table-less
            // ambientes, then point-of-sale terminals, and otherwise every type whose numeric
            // value is below TerminalDePuntoDeVenta.
            if (ambienteEspecificado)
            {
                consultaAmbientes = consultaAmbientes.Where(a => a.IdAmbiente == IdAmbiente);
            }
            else if (SoloAmbienteSinMesas)
            {
                consultaAmbientes = consultaAmbientes.Where(a => a.Mesas.Count == 0);
            }
            else if (PuntoDeVenta)
            {
                consultaAmbientes = consultaAmbientes.Where(a => a.Tipo == (byte)TipoAmbiente.TerminalDePuntoDeVenta);
            }
            else
            {
                consultaAmbientes = consultaAmbientes.Where(a => a.Tipo < (byte)TipoAmbiente.TerminalDePuntoDeVenta);
            }

            // Loaded with their tables and without tracking; the list feeds both the placeholder
            // check and the floor plan.
            List<Ambientes> listadoAmbientes = await consultaAmbientes.AsNoTracking().ToListAsync(cancellationToken);

            //Nuevo: Cuenta en cambio
            if (resultado.Cuentas.Count == 0 && incluirDetalle)
            {
                // A placeholder is offered only in detail mode when no open sale matched; the USD
                // currency, if found, supplies its rate header, otherwise the rate stays null.
                Dinero.Moneda? monedaExtranjera = await Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, Compania, "USD", cancellationToken);
                // The placeholder needs the requested ambiente to have passed the active filter,
                // so an inactive or unknown ambiente gets no new account.
                if (mesaEspecificada && listadoAmbientes.Count > 0)
                {
                    // SingleAsync throws unless exactly one table matches, so the requested table
                    // must exist in that ambiente; the row only serves as that check.
                    Mesas mesa = await contextoDb.Mesas.AsNoTracking().SingleAsync(x => x.IdAmbiente == IdAmbiente && x.IdMesa == IdMesa, cancellationToken);
                    // The new account is created without an IdVenta, so it is skipped when tables
                    // are marked and when lines are loaded; its Hora is read again from the
                    // database clock.
                    resultado.Cuentas.Add(new Cuenta
                    {
                        TasaDeCambioEncabezado = monedaExtranjera?.TasaCalculoPvp(),
                        Transporte = new Transporte { ComisionesEnMonedaExtranjera = Compania.EsVenezolana },
                        ConfiguracionHablador = resultado.ConfiguracionHablador,
                        Moneda = (Modelos.BO.Dinero.Moneda)Compania.Moneda,
                        CodigoAmbiente = IdAmbiente,
                        CodigoMesa = IdMesa,
                        Hora = FechaDb.FechaActual(contextoDb),
                        Mesero = resultado.MeseroActual,
                        PuntoDeVenta = PuntoDeVenta,
                        SemaforoConcurrencia = new SemaforoConcurrencia()
                    });
                }
                else if (ambienteEspecificado && listadoAmbientes.Count > 0)
                {
                    // Ambiente-only placeholder: no table, and marked as point of sale also for
                    // the table-less view, unlike the table case, which uses PuntoDeVenta alone.
                    resultado.Cuentas.Add(new Cuenta
                    {
                        TasaDeCambioEncabezado = monedaExtranjera?.TasaCalculoPvp(),
                        Transporte = new Transporte { ComisionesEnMonedaExtranjera = Compania.EsVenezolana },
                        ConfiguracionHablador = resultado.ConfiguracionHablador,
                        Moneda = (Modelos.BO.Dinero.Moneda)Compania.Moneda,
                        CodigoAmbiente = IdAmbiente,
                        Hora = FechaDb.FechaActual(contextoDb),
                        Mesero = resultado.MeseroActual,
                        PuntoDeVenta = PuntoDeVenta || SoloAmbienteSinMesas,
                        SemaforoConcurrencia = new SemaforoConcurrencia()
                    });
                }
            }

            //Construir plano de ambientes
            resultado.Ambientes = new List<Ambiente>();
            resultado.Mesas = new List<Mesa>();

            // Each ambiente passes through the waiter's ambiente assignment before it enters the
            // result.
            foreach (var a in listadoAmbientes)
            {
                bool adicionar = false;
                if (resultado.MeseroActual != null)
                {
                    // The waiter's Personal row with its assigned ambientes is read again for
                    // every ambiente; SingleAsync throws when the code has no matching row or
                    // several.
                    Personal? p = await contextoDb.Personal
                                    .Include(i => i.IdAmbiente)
                                    .Where(p => p.IdPersonal == resultado.MeseroActual.Codigo).AsNoTracking().SingleAsync(cancellationToken);
                    // A waiter without assigned ambientes sees all of them; with assignments, only
                    // those. For example, assignments {A1} and ambientes A1 and A2 keep only A1.
                    if (p.IdAmbiente.Count != 0)
                    {
                        adicionar = p.IdAmbiente.Any(x => x.IdAmbiente == a.IdAmbiente);
                    }
                    else
                    {
                        adicionar = true;
                    }
                }
                else
                {
                    adicionar = true;
                }

                if (adicionar)
                {
                    // NuevoAmbiente also queries whether the board has buttons, one query per
                    // ambiente.
                    Ambiente nuevoAmbiente = await NuevoAmbiente(contextoDb, a, cancellationToken);

                    resultado.Ambientes.Add(nuevoAmbiente);

                    // Floor-plan mode only: every table of the ambiente becomes a Mesa carrying a
                    // light ambiente copy with code, description and the client-name flag.
                    if (!incluirDetalle)
                    {
                        resultado.Mesas.AddRange(
                            a.Mesas.Select(s => new Mesa
                            {
                                Ambiente = new Ambiente
                                {
                                    Codigo = a.IdAmbiente, 
                                    Descripcion = a.Descripcion,
                                    SolicitaNombreDelCliente = a.SolicitarNombreCliente == 1
                                },
                                CodigoMesa = s.IdMesa,
                            }).ToList()
                        );
                    }
                }
            }

            //Registrar cuentas abiertas
            resultado.Mesas.ForEach(m =>
            {
                // Each table collects the ids of saved accounts with the same ambiente and table;
                // placeholder accounts without IdVenta are left out.
                m.CodigoCuentasAbiertas = resultado.Cuentas.Where(x => x.IdVenta != null && x.CodigoAmbiente == m.Ambiente.Codigo && x.CodigoMesa == m.CodigoMesa)
                    .ToList()
                    .Select(s => s.IdVenta!.Value).ToList();

                // A table is available to the current waiter when it has no accounts, when the
                // user may manage all waiters' accounts, or when at least one of its accounts
                // belongs to that waiter.
                if (resultado.MeseroActual != null && m.CodigoCuentasAbiertas.Count > 0)
                {
                    if (permisoModificarCuentasTodosLosVendedores)
                    {
                        m.DisponibleMeseroActual = true;
                    }
                    else
                    {
                        m.DisponibleMeseroActual = resultado.Cuentas.Any(c => m.CodigoCuentasAbiertas.Contains(c.IdVenta!.Value) && c.Mesero?.Codigo == resultado.MeseroActual.Codigo);
                    }
                }
                else
                {
                    m.DisponibleMeseroActual = true;
                }

                // The first account on the table that has a waiter supplies the occasional client
                // name; which one is first follows the order of the loaded sales.
                Cuenta? cuenta = resultado.Cuentas.Where(c => m.CodigoCuentasAbiertas.Contains(c.IdVenta!.Value) && c.Mesero != null).FirstOrDefault();
                if (cuenta != null)
                {
                    m.NombrePrimerClienteOcasional = cuenta.NombreClienteOcasional;
                    // Available tables show the pro-forma flag and name the other waiter only when
                    // that account belongs to someone else; unavailable tables always name that
                    // account's waiter.
                    if (m.DisponibleMeseroActual)
                    {
                        m.TieneProformaEmitida = cuenta.ProformaEmitida;
                        if (cuenta.Mesero != null && resultado.MeseroActual != null && cuenta.Mesero.Codigo != resultado.MeseroActual.Codigo)
                        {
                            m.OtroMesero = cuenta.Mesero;
                        }
                    }
                    else
                    {
                        m.OtroMesero = cuenta.Mesero;
                    }
                }
            });

            //Botoneras
            resultado.Botoneras = new List<Botonera>();

            //Construyo primero todas las Botonera
            //Solo los ID de botoneras de ambiente que están en uso 
            if (incluirDetalle)
            {

                // One board per distinct CodigoBotonera: ambientes copying another board share it,
                // so each board is queried once.
                foreach (Ambiente a in resultado.Ambientes)
                {
                    if (resultado.Botoneras.Where(b => b.Codigo == a.CodigoBotonera).Any() == false)
                    {
                        //Traer botonera de Ambiente
                        List<Pos03Botones> listadoRegistrosBotones = await contextoDb.Pos03Botones.Where(x => x.IdAmbiente == a.CodigoBotonera && x.Activo == 1)
                                                                                                    .Include(b => b.IdAreaComanda)
                                                                                                    .OrderBy(o => o.Orden)
                                                                                                    .AsNoTracking()
                                                                                                    .ToListAsync(cancellationToken);

                        // All active buttons of the board are loaded, every level at once;
                        // ConstruirBotonera returns null when there are none, so boards without
                        // buttons are left out.
                        Botonera? botonera = ConstruirBotonera(a, listadoRegistrosBotones);
                        if (botonera != null)
                        {
                            resultado.Botoneras.Add(botonera);
                        }
                    }
                }

                //Construyo los elementos de las cuentas
                foreach (Cuenta c in resultado.Cuentas?.Where(c => c.IdVenta != null).ToList() ?? [])
                {
                    // Only saved accounts get their lines read from the database, using the date
                    // taken at the start of Generar.
                    await Ventas.ExtensionesVentas.LlenarRenglonesDesdeDb(c, contextoDb, fechaHoy, false, resultado.ConfiguracionHablador, cancellationToken);
                }
            }
            return resultado;
        }

        /// <summary>
        /// Maps an Ambientes row to the business Ambiente; CodigoBotonera is the ambiente named in
        /// CopiarBotoneraDesde when that is not blank, else the ambiente itself. For example,
        /// ambiente B copying from A uses A's buttons.
        /// </summary>
        static async Task<Ambiente> NuevoAmbiente(MivonexInvContext contextoDb, Ambientes registroAmbiente, CancellationToken cancellationToken)
        {
            Ambiente nuevoAmbiente = new Ambiente
            {
                Tipo = (TipoAmbiente)registroAmbiente.Tipo,
                ComanderaPredeterminada = registroAmbiente.ComanderaBusqueda,
                ComanderaCopia = registroAmbiente.ComanderaCopia,
                Codigo = registroAmbiente.IdAmbiente,
                Descripcion = registroAmbiente.Descripcion,
                PriorizarComandera = registroAmbiente.PriorizarComandera,
                SolicitaNombreDelCliente = registroAmbiente.SolicitarNombreCliente == 1,
                SolicitaFichaDelCliente = registroAmbiente.SolicitarFichaCliente,
                CodigoBotonera = string.IsNullOrWhiteSpace(registroAmbiente.CopiarBotoneraDesde) ? registroAmbiente.IdAmbiente : registroAmbiente.CopiarBotoneraDesde,
                DesactivarBusquedaPorCodigo = registroAmbiente.DesactivarCasillaCodigo
            };

            // TieneBotones counts any button row of that board, active or not.
            nuevoAmbiente.TieneBotones = await contextoDb.Pos03Botones.AsNoTracking().AnyAsync(p => p.IdAmbiente == nuevoAmbiente.CodigoBotonera, cancellationToken);

            return nuevoAmbiente;
        }

        /// <summary>
        /// Root breadcrumb with category 0, the level that BotoneraNivel treats as the top.
        /// </summary>
        static Boton BotonRaiz(string idAmbiente)
        {
            return new Boton
            {
                IdCategoria = 0,
                IdAmbiente = idAmbiente,
                TituloBoton = Texto.TituloBotoneraPrincipal
            };
        }

        /// <summary>
        /// Returns the buttons under one parent of an ambiente's board, with the breadcrumb from
        /// the root to that parent and optionally prices per item; returns null when the ambiente
        /// code is unknown.
        /// </summary>
        public static async Task<Botonera?> BotoneraNivel(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, Companias.Compania compania, string inv, string codigoAmbiente, int padre, bool incluirPrecio, Modelos.BO.Dinero.Moneda monedaLocal, CancellationToken cancellationToken = default)
        {
            //Ambientes
            Ambientes? registro = await contextoDb.Ambientes.AsNoTracking().FirstOrDefaultAsync(a => a.IdAmbiente == codigoAmbiente, cancellationToken);

            if (registro == null) {
                return null;
            }

            Ambiente? registroAmbiente = await NuevoAmbiente(contextoDb, registro, cancellationToken);

            if(registroAmbiente == null) {
                return null;
            }

            //Traer botonera de Ambiente
            List<Pos03Botones> listadoRegistrosBotones = await contextoDb.Pos03Botones.Where(x => x.IdAmbiente == registroAmbiente.CodigoBotonera && x.Padre == padre && x.Activo == 1)
                .Include(b => b.IdAreaComanda)
                .OrderBy(o => o.Orden)
                .AsNoTracking()
                .ToListAsync(cancellationToken);

            // Without the back button the board is returned even when the level has no buttons.
            Botonera? botonera = ConstruirBotonera(registroAmbiente, listadoRegistrosBotones, false);

            if (botonera == null)
            {
                return null;
            }

            //Ruta
            if (padre == 0)
            {
                // At the top level the path is just the root breadcrumb.
                botonera.Ruta = new List<Boton> { BotonRaiz(registroAmbiente.CodigoBotonera) };
            }
            else
            {
                //Encuentro la ruta
                List<Pos03Botones> ruta = new List<Pos03Botones>();
                // Walks upward from the requested parent: each step loads the button whose
                // category is the current parent and moves to that button's own parent, stopping
                // at a missing button or at a parent of 0 or null.
                int padreIterar = padre;
                do
                {
                    Pos03Botones? b = await contextoDb.Pos03Botones.Where(p => p.IdAmbiente == registroAmbiente.CodigoBotonera && p.IdCategoria == padreIterar)
                                                    .Include(b => b.IdAreaComanda)
                                                    .OrderBy(o => o.Orden)
                                                    .AsNoTracking()
                                                    .FirstOrDefaultAsync(cancellationToken);
                    if (b != null)
                    {
                        ruta.Add(b);
                        padreIterar = b.Padre ?? 0;
                    }
                    else
                    {
                        padreIterar = 0;
                    }
                } while (padreIterar > 0);

                // The collected buttons run from the requested parent up to the top; adding the
                // root and reversing puts them root first. For example, padre 7 under 3 under 0
                // gives [7, 3], then [7, 3, root], then [root, 3, 7].
                Botonera todaRuta = ConstruirBotonera(registroAmbiente, ruta, false)!;

                botonera.Ruta = todaRuta.Botones;
                botonera.Ruta.Add(BotonRaiz(registroAmbiente.CodigoBotonera));
                botonera.Ruta.Reverse();
            }

            if (incluirPrecio)
            {
                // Prices are shown without tax and in foreign currency when it is available.
                ConfiguracionHablador configuracionHablador = new ConfiguracionHablador { MostrarSinImpuesto = true, PreferirMostrarMonedaExtranjera = true, DisponibleMostrarMonedaExtranjera = true };

                List<ListaDePrecios> _ = await contextoDb.ListaDePrecios.AsNoTracking().ToListAsync(cancellationToken);

                foreach ( Boton b in botonera.Botones)
                {
                    // Buttons that name an item get a price lookup; a missing unit, layer or price
                    // list defaults to DEF, and the inventory comes from the caller.
                    ItemUnidadInvCapaLista? reporteListaPrecio = b.ItemUnidadInvCapaLista();
                    if (reporteListaPrecio != null)
                    {
                        reporteListaPrecio.Inventario = inv;
                        reporteListaPrecio.Unidad ??= "DEF";
                        reporteListaPrecio.Capa ??= "DEF";
                        reporteListaPrecio.ListaDePrecios ??= "DEF";

                        PreciosItem precios = new PreciosItem
                        {
                            FijarLista = reporteListaPrecio.ListaDePrecios
                        };

                        await precios.CargarPreciosItem(contextoDb, contextoSecurity, compania, reporteListaPrecio, true, configuracionHablador, monedaLocal, cancellationToken);

                        // Cost data loaded with the prices is cleared before the board is
                        // returned, so only sale prices leave this method.
                        precios.CostoItem = null;
                        foreach (PvpItem p in precios.Precios)
                        {
                            p.Costo.CostoMonedaExtranjera = null;
                            p.Costo.CostoActual = null;
                        }

                        // Every button here was built by ConstruirListadoBoton, which always sets
                        // Item, so it is not null.
                        b.Item!.Precios = precios;
                    }

                    //Si es carpeta ya no necesitamos nada más
                    if (b.EsCarpeta)
                    {
                        // Folders carry no item data, whether priced or not.
                        b.Item = null;
                    }
                }
            }

            return botonera;
        }

        /// <summary>
        /// With incluirBotonAnterior a back button with ids -1 goes first and an empty list yields
        /// null; without it the board is returned as is, even when empty.
        /// </summary>
        static Botonera? ConstruirBotonera(Ambiente a, List<Pos03Botones> listadoRegistrosBotones, bool incluirBotonAnterior = true)
        {
            List<Boton> listadoBoton = ConstruirListadoBoton(a, listadoRegistrosBotones);

            Botonera botonera = new Botonera
            {
                Codigo = a.CodigoBotonera,
                Botones = listadoBoton.ToList()
            };

            if (incluirBotonAnterior)
            {

                if (botonera?.Botones?.Count > 0)
                {
                    botonera?.Botones.Insert(0, new Boton
                    {
                        IdCategoria = -1,
                        Padre = -1,
                        PunteroImagen = -1,
                        TituloBoton = Texto.TituloBotoneraPrincipal
                    });

                    return botonera;
                }
                else
                {
                    return null;
                }
            }

            return botonera;

        }

        public static List<Boton> ConstruirListadoBoton(Ambiente a, List<Pos03Botones> listadoRegistrosBotones)
        {
            // Each button copies the ambiente's printer settings; Padre must have a value or the
            // conversion throws, and Habilitado is true when Activo is null or 1.
            return listadoRegistrosBotones.Select(p => new Boton
            {
                ComanderaPorDefecto = a?.ComanderaPredeterminada,
                ComanderaCopia = a?.ComanderaCopia,
                PriorizarComanderaAmbiente = a?.PriorizarComandera ?? false,

                IdAmbiente = p.IdAmbiente,
                IdCategoria = p.IdCategoria,
                Padre = p.Padre!.Value,
                PunteroImagen = p.PunteroImagen,
                TituloBoton = p.Nombre,
                DescripcionBoton = p.Descripcion,
                VersionObjetoId = p.VersionBoton,
                Habilitado = p.Activo.GetValueOrDefault(1) == 1,

                Item = new BotonItem
                {
                    IdItem = p.IdItem,
                    IdUnidad = p.IdUnidad,
                    IdDeposito = p.IdDeposito,
                    IdLista = p.IdLista,
                    Variantes = p.IdVariante?.Select(v => v.IdVariante).ToList()
                }
            }).ToList();
        }

        /// <summary>
        /// Descarta la cuenta si no hay nada por guardar y si el Id o GlobalId coinciden con un registro encontrado.
        /// </summary>
        static async Task<bool> GuardarCuentaReentranteOk(MivonexInvContext contextoDb, Cuenta cuenta, CancellationToken cancellationToken = default)
        {
            // True for an existing sale, or for a new account whose Id is not yet the GlobalId of
            // any sale; submitting an already saved new account again returns false.
            return cuenta.IdVenta != null || await contextoDb.Ventas.AsNoTracking().AnyAsync(v => v.GlobalId == cuenta.Id, cancellationToken) == false;
        }

        /// <summary>
        /// Versión para CuentasAbiertas
        /// </summary>
        public async Task<ResultadoGuardarCuenta> GuardarCuenta(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, Cuenta cuenta, EstacionDeTrabajo.EstacionDeTrabajo estacionDeTrabajo, bool sinComanda = false, CancellationToken cancellationToken = default)
        {
            // Saves only when the account has pending lines and is not a repeat; in every case the
            // view is regenerated and returned.
            ResultadoGuardarCuenta resultado = new ResultadoGuardarCuenta();
            bool reentranteOk = await GuardarCuentaReentranteOk(contextoDb, cuenta, cancellationToken);

            if (cuenta.TieneRenglonesPorGuardar() && reentranteOk)
            {
                string separadorCompuesto = await Inventario.Ventas.Venta.GetSeparadorVariantesCompuesto(contextoDb, cancellationToken);

                Inventario.Ventas.VentaCuentaRestaurant objetoVenta = new Inventario.Ventas.VentaCuentaRestaurant(Compania, UsuarioDbMivonex);

                bool esNuevo = cuenta.IdVenta == null;

                resultado.SemaforoConcurrencia = cuenta.SemaforoConcurrencia;
                // A new account is saved without loading; an existing one is loaded under its
                // concurrency semaphore, and a failed load or a null semaphore skips the save.
                if (resultado.SemaforoConcurrencia != null && (esNuevo || await objetoVenta.ProcesoContexto_Cargar(contextoDb, contextoSecurity, cuenta.IdVenta!.Value, resultado.SemaforoConcurrencia, cancellationToken)))
                {
                    // New sales start with the placeholder client DEF and take waiter, table,
                    // ambiente, mode, transport and the account Id as GlobalId, which
                    // GuardarCuentaReentranteOk checks on a retry.
                    if (esNuevo)
                    {
                        objetoVenta.CodigoCliente = "DEF";
                        objetoVenta.Vendedor = cuenta.CodigoMesero;
                        objetoVenta.Mesa = cuenta.CodigoMesa;
                        objetoVenta.Ambiente = cuenta.CodigoAmbiente;
                        objetoVenta.EsPuntoDeVenta = cuenta.PuntoDeVenta;
                        objetoVenta.Transporte = cuenta.Transporte;
                        objetoVenta.DatosTransaccion.GlobalId = cuenta.Id;
                    }

                    // Errors recorded on the semaphore while loading stop the save.
                    if (!resultado.SemaforoConcurrencia.HuboError)
                    {

                        // The client replaces DEF only when it could be ensured in the database;
                        // the selected branch then becomes the delivery branch and is copied back
                        // to the account.
                        if (cuenta.Cliente != null && await cuenta.Cliente.AsegurarClienteEnDb(contextoDb, Compania.CodigoPais, cuenta.SedeSeleccionada, cancellationToken))
                        {
                            objetoVenta.CodigoCliente = cuenta.Cliente.Id;
                            ClienteSede? sedeSeleccionada = cuenta.SedeSeleccionada;
                            if (sedeSeleccionada != null)
                            {
                                objetoVenta.SedeEntrega = sedeSeleccionada.Id;
                                cuenta.Sede = sedeSeleccionada.Id;
                            }
                        }

                        //Cargo con la clave ocasional
                        objetoVenta.OrdenDeCompra = cuenta.NombreClienteOcasional;

                        // Only lines not yet stored and not removed are added; the sale is saved
                        // only if every one of them was added.
                        if (await cuenta.Renglones.Where(r => r.EnDb == false && !r.Quitado).ToList().TrueForAllAsync(async (a) => await objetoVenta.ProcesoContexto_AgregarRenglonCuenta(contextoDb, contextoSecurity, a, separadorCompuesto, false, cancellationToken)))
                        {
                            if (await objetoVenta.ProcesoContextoGuardar(contextoDb, false, null, true, null, null, cancellationToken, sinComanda))
                            {
                                // The new sale code is written back so the pro-forma step below
                                // can find it.
                                cuenta.IdVenta = objetoVenta.Codigo;
                            }
                        }
                    }
                }
            }
            
            // Regenerated with this factory's current filters, also when nothing was saved or the
            // save failed.
            resultado.CuentasAbiertas = await Generar(contextoDb, contextoSecurity, cancellationToken);

            //Proformas
            /**Las proformas no se llevan en el flujo normal
            * porque puede ocurrir un error si el agregar renglones
            * no va bien
            */
            if (reentranteOk)
            {
                // SolicitarProforma is nullable: null means no pro-forma was requested, and its
                // value is the pro-forma mode passed on to TextoPlanoProforma (0 with detail).
                if (cuenta.SolicitarProforma!=null)
                {
                    if (cuenta.IdVenta != null)
                    {
                        if (resultado.CuentasAbiertas != null)
                        {
                            // The pro-forma needs a saved sale and the regenerated view; its plain
                            // text is stored in the view and then turned into printer output for
                            // the workstation.
                            resultado.CuentasAbiertas.UltimaProformaGenerada = await ExtensionesRestaurant.TextoPlanoProforma(contextoDb, contextoSecurity, cuenta.IdVenta.Value, (int)cuenta.SolicitarProforma, false, cancellationToken);

                            resultado.PrinterProforma = await ExtensionesRestaurant.GenerarProforma(contextoDb, resultado.CuentasAbiertas.UltimaProformaGenerada, estacionDeTrabajo, cancellationToken);
                        }
                    }
                }
            }

            return resultado;
        }
    }
}
