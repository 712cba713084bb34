/*
 * Manages the lines of a restaurant account, which is a sale whose VentaRealizada is still 0. The
 * static removal method marks one inventory movement of such a sale as removed and saves it. The
 * instance method adds an account line. With noDuplicar set, it first looks for a matching line:
 * if the price list differs, the old movement is removed in the database and a new line follows;
 * if it is the same, only the quantity is replaced. A new line gets composite details built from
 * the selected options, each component priced at its current cost, and joins Renglones only when
 * its prices load.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using PribeBex.Dto.Mivonex.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using FechaDb = PribeBex.DataContext.Mivonex.EntitiesInv.FechaDb;


namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas
{
    public class VentaCuentaRestaurant : Venta
    {
        /// <summary>
        /// The user passed to the constructor, kept so the static removal can record it as
        /// QuitadoPor when a line with another price list is replaced.
        /// </summary>
        UsuarioDbMivonex tk;

        public VentaCuentaRestaurant(Companias.Compania compania, UsuarioDbMivonex usuario) : base(compania, usuario)
        {
            tk = usuario;
        }

        public static async Task<bool> ProcesoContextoQuitarRenglonCuenta(
            MivonexInvContext contextoDb,
            UsuarioDbMivonex usuario,
            int idVenta,
            int idMovimientoInventario,
            CancellationToken cancellationToken = default)
        {
            // The join on the sale limits the match to open sales, so movements of a completed
            // sale are never found and the method returns false for them.
            var renlgon = await contextoDb.MovimientoInventarioA.Where(m => m.IdVentaNavigation.IdVenta == idVenta
            && m.IdVentaNavigation.VentaRealizada == 0
            && m.IdMovimientoInventario == idMovimientoInventario).FirstOrDefaultAsync(cancellationToken);

            if (renlgon != null)
            {
                // A line already removed is not written again, so its original QuitadoPor and
                // QuitadoFecha stay, and the call still returns true.
                if (renlgon.Quitado != 1)
                {
                    renlgon.Quitado = 1;
                    renlgon.QuitadoPor = usuario.Login;
                    // The removal date comes from FechaDb.FechaActual on the same context, not
                    // from a value passed in.
                    renlgon.QuitadoFecha = FechaDb.FechaActual(contextoDb);
                    await contextoDb.SaveChangesAsync(cancellationToken);
                }
                // True means the movement exists in an open sale, whether it was marked now or
                // before. False means it was not found or its sale is completed.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns true when an existing line's quantity was replaced, or when prices loaded and a
        /// new line was added to Renglones. Otherwise it returns false and adds nothing.
        /// </summary>
        public async Task<bool> ProcesoContexto_AgregarRenglonCuenta(
            MivonexInvContext contextoDb,
            MivonexSecurityContext contextoSecurity,
            RenglonCuenta renglonCuenta,
            string separadorCompuesto,
            bool noDuplicar,
            CancellationToken cancellationToken = default)
        {
            bool resultado = false;

            if (noDuplicar)
            {
                // A line matches on item code, unit, layer and warehouse, and removed lines are
                // skipped. The price list is compared separately below, and only the first match
                // is used.
                var renglonExistente = Renglones.Where(r => r.Item == renglonCuenta.Clave.Codigo &&
                                !r.Quitado &&
                                r.Unidad == renglonCuenta.Clave.Unidad &&
                                r.Capa == renglonCuenta.Clave.Capa &&
                                r.Almacen == renglonCuenta.IdDeposito).FirstOrDefault();
                if (renglonExistente != null)
                {
                    // A different price list removes the old movement, using Codigo.Value as the
                    // sale id, which must therefore have a value. The method then goes on to build
                    // a new line with the incoming list. A line without a movement id is left as
                    // it is.
                    if (renglonExistente.ListaPrecio != renglonCuenta.Clave.ListaDePrecios)
                    {
                        var idMovInv = renglonExistente.IdMovimientoInventario;
                        if (idMovInv.HasValue)
                        {
                            await ProcesoContextoQuitarRenglonCuenta(contextoDb, tk, Codigo.Value, idMovInv.Value, cancellationToken);
                        }
                    }
                    else
                    {
                        // The quantity is replaced, not added to. An existing line of 2 with an
                        // incoming Cant of 3 ends at 3, its amounts and taxes computed again from the
                        // line's own price. Dirty marks it for saving, and the method returns true
                        // without loading prices again.
                        renglonExistente.Dirty = true;
                        renglonExistente.EstablecerCantidadMonto(renglonCuenta.Cant, renglonExistente.PrecioUnit, renglonExistente.Exento,
                            renglonCuenta.ConfiguracionHablador.TransaccionEnMonedaExtranjera, renglonExistente.ClaseIInc,
                            renglonExistente.ClaseIIncBp, renglonExistente.ClaseI, renglonExistente.TasaDeCambioPvp);
                        return true;
                    }
                }
            }

            // RequiereSeriales is true only when the item record exists with the flag at 1. An
            // unknown code gives false.
            var requiereSeriales = await contextoDb.Items.AnyAsync(i => i.IdItem == renglonCuenta.Clave.Codigo && i.RequiereSeriales == 1);
            var ivaPredeterminado = contextoDb.GetIvaPredeterminado();
            var incPredeterminado = contextoDb.GetIncPredeterminado();
            // The default VAT and INC taxes read from the context seed the new line's tax setup.
            var nuevoRenglon = new VentaRenglon(ivaPredeterminado, incPredeterminado)
            {
                Notas = renglonCuenta.Notas,
                RequiereSeriales = requiereSeriales,
                Item = renglonCuenta.Clave.Codigo,
                Descripcion = renglonCuenta.ItemDescripcion,
                Capa = renglonCuenta.Clave.Capa,
                Unidad = renglonCuenta.Clave.Unidad,
                ListaPrecio = renglonCuenta.Clave.ListaDePrecios,
                Almacen = renglonCuenta.IdDeposito,
                Variantes = renglonCuenta.Variantes,
                Boton = renglonCuenta.Boton,
                RestaurantEsEntrada = renglonCuenta.Entrada
            };
            // The destination comanderas are copied only for lines that did not come from a
            // button.
            if (renglonCuenta.Boton == null)
            {
                nuevoRenglon.ItemsCuentasComanderasDestino = renglonCuenta.ItemComanderasDestino;
            }
            // Clearing first makes the detail hold only the components chosen in this call.
            nuevoRenglon.DetalleCompuesto.Clear();
            if (renglonCuenta.OpcionesCompuestoSeleccionadas?.Any() == true)
            {
                foreach (var o in renglonCuenta.OpcionesCompuestoSeleccionadas)
                {
                    // One CostoItem serves every component of this option. Its CostoActual is read
                    // right after each load, and a null cost becomes 0.
                    var costo = new CostoItem();
                    // Options with sub-options expand into their resulting items, keyed by code
                    // with unit "DEF". A repeated code is merged: results of item X with 1 and 2
                    // give one detail of 3. Its cost is loaded only for the first occurrence, and
                    // these details carry no option title.
                    if (o.TieneSubOpciones)
                    {
                        var opcionesResultantes = o.OpcionesVentaResultantes();
                        foreach (var p in opcionesResultantes)
                        {
                            var clave = new ItemUnidadInvCapa()
                            {
                                Codigo = p.CodigoItem,
                                Unidad = "DEF",
                                Capa = "DEF",
                                Inventario = Compania.CodigoInventario
                            };
                            var renglonDetalle = nuevoRenglon.DetalleCompuesto.Where(x => x.Item == clave.Codigo && x.Unidad == clave.Unidad).FirstOrDefault();
                            if (renglonDetalle != null)
                            {
                                renglonDetalle.Dirty = true;
                                renglonDetalle.Cant += p.Cantidad;
                            }
                            else
                            {
                                await costo.CargarCostoItem(contextoDb, contextoSecurity, Compania, clave, cancellationToken);
                                var nuevoDetalle = new InventarioRenglonCompuestoBase()
                                {
                                    Dirty = true,
                                    Item = p.CodigoItem,
                                    Unidad = "DEF",
                                    Cant = p.Cantidad,
                                    CostoUnitario = costo.CostoActual ?? 0.000M,
                                    Opcion = null,
                                    MostrarCant = false
                                };
                                nuevoRenglon.DetalleCompuesto.Add(nuevoDetalle);
                            }
                        }
                    }
                    else
                    {
                        // A plain option adds its own detail each time, with no merging even if
                        // the code repeats. It carries the option title and its show-quantity
                        // flag.
                        var clave = new ItemUnidadInvCapa()
                        {
                            Codigo = o.CodigoItem,
                            Unidad = "DEF",
                            Capa = "DEF",
                            Inventario = Compania.CodigoInventario
                        };
                        await costo.CargarCostoItem(contextoDb, contextoSecurity, Compania, clave, cancellationToken);
                        var nuevoDetalle = new InventarioRenglonCompuestoBase()
                        {
                            Dirty = true,
                            Item = o.CodigoItem,
                            Unidad = "DEF",
                            Cant = o.CantidadSeleccionada,
                            CostoUnitario = costo.CostoActual ?? 0.000M,
                            Opcion = o.Titulo,
                            MostrarCant = o.MostrarCantidad
                        };
                        nuevoRenglon.DetalleCompuesto.Add(nuevoDetalle);
                    }
                }
            }
            // Both summaries are built from the account line's options, and only the first uses
            // the given separator.
            nuevoRenglon.SumarioCompuesto = renglonCuenta.BotonOpcionesCompuesto(separadorCompuesto);
            nuevoRenglon.SumarioCompuesto2 = renglonCuenta.BotonOpcionesCompuesto2();
            var precios = new PreciosItem();
            // When prices fail to load, the new line is dropped and false is returned. Single
            // throws unless exactly one loaded price has the requested price list.
            if (await precios.CargarPreciosItem(contextoDb, contextoSecurity, Compania, renglonCuenta.Clave, true, null, null, cancellationToken))
            {
                var precioRenglon = precios.Precios.Where(p => p.Clave.ListaDePrecios == renglonCuenta.Clave.ListaDePrecios).Single();
                // Quantity, amounts and taxes are set from the account quantity and that price,
                // with the foreign-currency flag taken from the line's configuration.
                nuevoRenglon.EstablecerCantidadMontoDesdePvp(renglonCuenta.Cant,
                    precioRenglon,
                    renglonCuenta.ConfiguracionHablador.TransaccionEnMonedaExtranjera);
                Renglones.Add(nuevoRenglon);
                resultado = true;
            }
            return resultado;
        }
    }
}
