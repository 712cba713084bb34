/*
 * Incremental search lookups over an Entity Framework Core inventory context, each turning a typed
 * search term into a short list of display rows pairing a key object (Codigo) with a caption
 * (Titulo). Most methods start an IQueryable on one table, split the term into words, and chain
 * one Where per word, so every word must match at least one of the listed columns. They then
 * eager-load the navigations used in mapping, run the query untracked, and project in memory.
 * CuentasBancarias instead loads all accounts, builds titles in memory, and filters those titles.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Utils;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Dto.Mivonex.Models.CajaYBancos;
using PribeBex.Dto.Mivonex.Models.GeoLocalizacion;
using PribeBex.Dto.Mivonex.Models.Ventas;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata.Ecma335;
using System.Threading;
using System.Threading.Tasks;
using Cliente = PribeBex.Base.Modelos.Mivonex.BO.Ventas.Cliente;

namespace PribeBex.Base.Modelos.Mivonex.Fichas
{
    public static class BusquedaIncremental
    {
        /// <summary>
        /// Returns null, not an empty list, when the term yields no words. One word compares the
        /// whole TerminoBusqueda; several words chain filters. The result is capped at
        /// MaximoResultados rows.
        /// </summary>
        public async static Task<List<RenglonItemUnidad>?> ItemUnidad(MivonexInvContext contextoDb, RequestModelCajaDeBusqueda model, CancellationToken cancellationToken = default)
        {
            List<RenglonItemUnidad>? salida = null;

            var query = contextoDb.ItemsUnidades.AsQueryable();

            var palabras = model.Palabras();
            if (palabras != null && palabras.Any())
            {
                // With one word, IdItem must equal the term exactly, while either description only
                // needs to contain it.
                if (palabras.Count == 1)
                {
                    query = query.Where(q => q.IdItem == model.TerminoBusqueda || q.IdItemNavigation.Descripcion.Contains(model.TerminoBusqueda) ||
                                            q.IdItemNavigation.Descripcion2.Contains(model.TerminoBusqueda));
                }
                else
                {
                    // Each pass wraps the previous query, so the words are combined with AND. For
                    // "arroz blanco", an item must match "arroz" and also "blanco", each against
                    // IdItem or either description.
                    palabras?.ForEach((p) =>
                    {
                        query = query.Where(q => q.IdItem == p || q.IdItemNavigation.Descripcion.Contains(p) ||
                                                q.IdItemNavigation.Descripcion2.Contains(p));
                    });
                }
            }
            else
                return salida;

            // The mapping below reads IdItemNavigation for the brand, department and full
            // description. This Include loads it in the same query, since the untracked results
            // will not load it later.
            query = query.Include(i => i.IdItemNavigation);

            var listado = await query.Take(model.MaximoResultados).AsNoTracking().ToListAsync(cancellationToken);

            salida = listado.Select(p => new RenglonItemUnidad
            {
                Codigo = new ItemUnidad
                {
                    Codigo = p.IdItem,
                    Unidad = p.IdUnidad,
                    AbreviaturaUnidad = p.AbreviaturaPrincipal,
                    CodigoMarca = p.IdItemNavigation.IdMarca,
                    CodigoDepartamento = p.IdItemNavigation.IdDepartamento
                },
                Titulo = p.IdItemNavigation.DescripcionCompleta
            }).ToList();

            return salida;
        }

        /// <summary>
        /// Only buttons linked to an item are searched. A term with no words returns null.
        /// </summary>
        public async static Task<List<RenglonBoton>?> Boton(MivonexInvContext contextoDb, RequestModelCajaDeBusqueda model, CancellationToken cancellationToken = default)
        {
            List<RenglonBoton>? salida = null;

            var query = contextoDb.Pos03Botones.Where(c => c.IdItem != null).AsQueryable();

            var palabras = model.Palabras();
            if (palabras != null && palabras.Any())
            {

                if (palabras.Count == 1)
                {
                    // A single word may match IdItem exactly or appear in Nombre. With several
                    // words, only Nombre is checked, and every word must appear in it.
                    query = query.Where(q => q.IdItem == model.TerminoBusqueda || q.Nombre.Contains(model.TerminoBusqueda));
                }
                else
                {
                    palabras?.ForEach((p) =>
                    {
                        query = query.Where(q => q.Nombre.Contains(p));
                    });

                }
            }
            else
                return salida;

            var listado = await query.Take(model.MaximoResultados).AsNoTracking().ToListAsync(cancellationToken);

            // The raw rows are first turned into button objects by ConstruirListadoBoton with null
            // as its first argument. Each resulting object supplies both the key and, through
            // TituloBoton, the caption.
            salida = CuentasAbiertasFactory.ConstruirListadoBoton(null, listado).Select(p => new RenglonBoton
            {
                Codigo = p,
                Titulo = p.TituloBoton
            }).ToList();
            return salida;
        }

        /// <summary>
        /// Takes the raw term rather than a request model and limits rows to the inventory given by
        /// codigoInventario. terminoBusqueda must not be null, because Palabras calls Split on it.
        /// An empty or blank term applies no word filter, and there is no row limit, so every layer
        /// of that inventory is returned.
        /// </summary>
        public async static Task<List<RenglonItemBoton>?> ItemBoton(MivonexInvContext contextoDb, string terminoBusqueda, string codigoInventario,
            CancellationToken cancellationToken = default)
        {
            var query = contextoDb.ItemsUnidadesInvCapas.Where(c => c.Inv == codigoInventario).AsQueryable();

            var palabras = Palabras(terminoBusqueda);
            if (palabras != null && palabras.Any())
            {

                if (palabras.Count == 1)
                {
                    // With a single word, IdItem is matched by substring, not by equality. With
                    // several words, IdItem is dropped and only the descriptions and brand name
                    // are checked.
                    palabras.ForEach((p) =>
                    {
                        query = query.Where(q => q.IdItem.Contains(p) || q.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion.Contains(p) ||
                                                q.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion2.Contains(p) ||
                                                q.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.IdMarcaNavigation.Descripcion.Contains(p));
                    });
                }
                else
                {
                    palabras.ForEach((p) =>
                    {
                        query = query.Where(q => q.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion.Contains(p) ||
                                                q.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion2.Contains(p) ||
                                                q.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.IdMarcaNavigation.Descripcion.Contains(p));
                    });
                }
            }

            query = query.Include(i => i.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation);
            var listado = await query.AsNoTracking().ToListAsync(cancellationToken);
            var salida = listado.Select(s => new RenglonItemBoton
            {
                Codigo = new BO.Restaurant.Boton
                {
                    Item = new() { IdItem = s.IdItem, IdUnidad = s.IdUnidad, IdDeposito = "DEF" },
                    TituloBoton = (s.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta + s.ItemsUnidadesInv.ItemsUnidades.SurfijoUnidad).Trim()
                },
                Titulo = (s.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta + s.ItemsUnidadesInv.ItemsUnidades.SurfijoUnidad).Trim(),
                Descripcion = s.IdItem
            }).ToList();
            return salida;
        }

        /// <summary>
        /// Matches clients by code, name, tax id, contact person or phone. Several words drop the
        /// code column and must all match. No words means no filter and no limit, so all clients
        /// are returned.
        /// </summary>
        public async static Task<List<RenglonClienteVenta>?> ClienteVenta(MivonexInvContext contextoDb, RequestModelCajaDeBusqueda model, CancellationToken cancellationToken = default)
        {
            var query = contextoDb.Clientes.AsQueryable();
            var palabras = model.Palabras();
            if (palabras != null && palabras.Any())
            {

                if (palabras.Count == 1)
                {
                    palabras.ForEach((p) =>
                    {
                        query = query.Where(q => q.IdCliente.Contains(p) || q.Descripcion.Contains(p) || q.Rif.Contains(p) ||
                                                q.PersonaContacto.Contains(p) || q.Telefonos.Contains(p));
                    });
                }
                else
                {
                    palabras.ForEach((p) =>
                    {
                        query = query.Where(q => q.Descripcion.Contains(p) || q.Rif.Contains(p) || q.PersonaContacto.Contains(p) ||
                                                q.Telefonos.Contains(p));
                    });
                }
            }

            // Sites and their address rows are loaded up front, because the projection below walks
            // them for every client.
            query = query.Include(c => c.ClientesSedes).ThenInclude(s => s.ClientesSedesDirecciones);
            var listado = await query.AsNoTracking().ToListAsync(cancellationToken);
            return listado.Select(s => new RenglonClienteVenta
            {
                Codigo = new Cliente
                {
                    Id = s.IdCliente,
                    Rif = s.Rif,
                    Nombre = s.Descripcion,
                    Direccion = s.Direccion,
                    Email = s.Email,
                    Sedes = s.ClientesSedes.Select(cs => new ClienteSede
                    {
                        Id = cs.IdSede,
                        Direccion = cs.Direccion,
                        EsPrincipal = cs.EsPrincipal == 1,
                        PuntoDeReferencia = cs.Referencia,
                        PersonaContacto = s.PersonaContacto,
                        Telefono = s.Telefonos,
                        Nombre = s.Descripcion,
                        Parroquia = cs.ClientesSedesDirecciones != null ? new ClaveEstadoMunicipioParroquia
                        {
                            CodigoEstado = cs.ClientesSedesDirecciones.IdEstado,
                            CodigoMunicipio = cs.ClientesSedesDirecciones.IdMunicipio,
                            CodigoPais = cs.ClientesSedesDirecciones.IdPais,
                            CodigoParroquia = cs.ClientesSedesDirecciones.IdParroquia
                        } : null
                    }).ToList()
                },
                Titulo = s.Descripcion + " (" + s.IdCliente + ")",
                Descripcion = s.IdCliente
            }).ToList();
        }

        /// <summary>
        /// Unlike the other searches, this filters after loading. All matching accounts are fetched
        /// and given titles, then the words are tested against those titles. Words can therefore
        /// hit the account id, bank name or company name. With no words, the full list is returned,
        /// not null.
        /// </summary>
        public async static Task<List<RenglonCuentaBancaria>?> CuentasBancarias(MivonexInvContext contextoDb, RequestModelCajaDeBusqueda model,
            CancellationToken cancellationToken = default)
        {
            List<RenglonCuentaBancaria>? salida = null;

            // Banks and companies are read whole so that each account's title can be looked up in
            // memory, without a join.
            var listadoBancos = await contextoDb.Bancos.AsNoTracking().ToListAsync(cancellationToken);
            var listadoCompanias = await contextoDb.Companias.AsNoTracking().ToListAsync(cancellationToken);
            foreach (var c in listadoCompanias)
            {
                // Company names are stored encrypted and are decrypted here only for building
                // titles. The entities were loaded untracked, so the change goes nowhere else.
                c.Descripcion = Encriptor.Decrypt(c.Descripcion);
            }

            var query = contextoDb.CuentasBancos.AsQueryable();

            // When a company is given, an account qualifies if it belongs to that company or is
            // flagged as available to all companies.
            if (model.c != null)
                query = query.Where(b => b.DisponibleTodasLasEmpresas || b.IdCompania == model.c);

            salida = (await query.AsNoTracking().ToListAsync(cancellationToken)).Select(s => new RenglonCuentaBancaria
            {
                Codigo = new BO.CajaYBancos.CuentaBancaria
                {
                    Id = s.IdCb,
                    Banco = s.IdBanco,
                    Moneda = s.Moneda
                },
                Titulo = $"{s.IdCb} ({listadoBancos.FirstOrDefault(b => b.Idbanco == s.IdBanco)?.Descripcion} " +
                        $"{listadoCompanias.FirstOrDefault(c => c.IdCompania == s.IdCompania)?.Descripcion})",
                Descripcion = s.IdCb
            }).ToList();

            var palabras = model.Palabras();
            if (palabras?.Count > 0)
            {
                IQueryable<RenglonCuentaBancaria>? salidaFiltrada = salida.AsQueryable();
                palabras.ForEach((p) =>
                {
                    // This runs in memory over the built list. The comparison ignores case, unlike
                    // the database Contains calls in the other methods.
                    salidaFiltrada = salidaFiltrada.Where(q => q.Titulo.Contains(p, StringComparison.InvariantCultureIgnoreCase));
                });

                return salidaFiltrada.ToList();
            }

            return salida;
        }

        /// <summary>
        /// Splits on spaces only, drops empty pieces and repeats (compared exactly), and keeps at
        /// most five words. For "a  b a c d e f", it gives a, b, c, d, e.
        /// </summary>
        private static List<string> Palabras(string terminoBusqueda)
        {
            return terminoBusqueda.Split([' '], StringSplitOptions.RemoveEmptyEntries).Distinct().Take(5).ToList();
        }

        public async static Task<List<RenglonEstadoMunicipioParroquia>?> Parroquia(MivonexInvContext contextoDb,
            Base.Modelos.Mivonex.BO.Companias.Compania compania, RequestModelCajaDeBusqueda model, CancellationToken cancellationToken = default)
        {

            // Parishes are limited to the country of the given company.
            var query = contextoDb.DireccionesParroquias.Where(f => f.IdPais == compania.CodigoPais).AsQueryable();

            var palabras = model.Palabras();
            if (palabras != null && palabras.Any())
            {

                // Every word must appear in the parish name or capital, the municipality name or
                // capital, or the state name.
                palabras.ForEach((p) =>
                {
                    query = query.Where(q => q.Nombre.Contains(p) || q.Capital.Contains(p)
                    || q.DireccionesMunicipios.Nombre.Contains(p) || q.DireccionesMunicipios.Capital.Contains(p)
                    || q.DireccionesMunicipios.DireccionesEstados.Nombre.Contains(p));
                });
            }

            query = query.Include(c => c.DireccionesMunicipios.DireccionesEstados);
            // The result is capped at a fixed 20 rows, not at the request's maximum.
            var listado = await query.Take(20).AsNoTracking().ToListAsync(cancellationToken);
            return listado.Select(s => new RenglonEstadoMunicipioParroquia
            {
                Codigo = new ClaveEstadoMunicipioParroquia
                {
                    CodigoEstado = s.IdEstado,
                    CodigoMunicipio = s.IdMunicipio,
                    CodigoParroquia = s.IdParroquia,
                    CodigoPais = s.IdPais,
                },
                Titulo = $"{s.Etiqueta} {s.Nombre}{(s.TieneCapitalDiferente ? " (" + s.Capital + ")" : string.Empty)}" +
                $" {s.DireccionesMunicipios.Etiqueta} {s.DireccionesMunicipios.Nombre}" +
                $"{(s.DireccionesMunicipios.TieneCapitalDiferente && (!s.TieneCapitalDiferente || (s.TieneCapitalDiferente && (s.Capital != s.DireccionesMunicipios.Capital))) ? " (" + s.DireccionesMunicipios.Capital + ")" : string.Empty)}" +
                $" {s.DireccionesMunicipios.DireccionesEstados.Nombre}"
            }).ToList();
        }
    }
}
