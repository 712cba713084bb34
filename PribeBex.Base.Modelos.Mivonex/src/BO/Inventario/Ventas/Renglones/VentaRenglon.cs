/*
 * A single sale line of an inventory movement. It holds the price list, unit price, discount,
 * quantity, notes, variants and restaurant kitchen routing, and keeps the IVA, INC and bag-INC tax
 * data in step with the amount. EstablecerCantidadMonto, or its PvpItem wrapper, sets the figures
 * and pushes them into each tax data object. ProcesoContexto_Guardar maps the line onto the stored
 * movement entity through the base save helper, and ProcesoContexto_Cargar reads it back and
 * rebuilds the tax amounts from the stored net total. Guardar also replaces the shared variant
 * separator before the variant summary is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Utils;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.BO.Dinero;

using EfEntities = global::PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas.Renglones
{
    public class VentaRenglon
        : InventarioRenglonBase
    {
        #region CAMPOS

        /// <summary>
        /// Loaded as true only when the stored PrecioModificadoManual is exactly 1; null or any
        /// other value gives false.
        /// </summary>
        private bool _precioManual;

        private decimal _precioUnit;

        private bool _restaurantEsEntrada;

        /// <summary>
        /// Price list code written to IdLista on save; the dummy loader resets it to this same
        /// default.
        /// </summary>
        private string _listaPrecio = "DEF";

        /// <summary>
        /// Guardar overwrites this with the context separator before it maps the entity, so
        /// DescripcionVariantes joins with ", " only until the first save.
        /// </summary>
        private string _separadorVariantesCompuesto = ", ";

        #endregion  // CAMPOS

        #region CONSTRUCTORES

        /// <summary>
        /// Only the IVA and INC tax data are taken from the arguments; the bag-INC data is not set
        /// here, and later code reaches it through null-conditional calls.
        /// </summary>
        public VentaRenglon(Iva Iva, Iva Inc)
        {
            DatosIvaMi = Iva.GetDatosIva();
            DatosIncMi = Inc.GetDatosIva();
        }

        #endregion  // CONSTRUCTORES

        #region PROPIEDADES PÚBLICAS

        public string? Notas { get; set; }

        public Boton? Boton { get; set; }

        public string? DescripcionVariantes { get => GetDescripcionVariantes(); }

        public List<string>? Variantes { get; set; }

        #endregion  // PROPIEDADES PÚBLICAS

        #region MÉTODOS PRIVADOS

        /// <summary>
        /// Returns null, not an empty string, when the list is null or empty; ["Sin cebolla","Extra
        /// queso"] with ", " gives "Sin cebolla, Extra queso".
        /// </summary>
        private string? GetDescripcionVariantes()
        {
            string? descripcionVariantes = null;
            if ((Variantes?.Count ?? 0) > 0)
            {
                descripcionVariantes = string.Join(_separadorVariantesCompuesto, Variantes!);
            }
            return descripcionVariantes;
        }

        #endregion  // MÉTODOS PRIVADOS


        public bool RestaurantEsEntrada
        {
            get => _restaurantEsEntrada;
            set => SetProperty(ref _restaurantEsEntrada, value);
        }

        public string ListaPrecio
        {
            get => _listaPrecio;
            set => SetProperty(ref _listaPrecio, value);
        }

        public decimal PrecioUnit
        {
            get => _precioUnit;
            // The setter is protected, so outside callers change the price through
            // EstablecerCantidadMonto, which also updates the tax data.
            protected set => SetProperty(ref _precioUnit, value);
        }

        public decimal PrecioTotal
        {
            // Recomputed on every read; PrecioUnit 10, DctoUnit 2 and Cantidad 3 give (10 - 2) * 3
            // = 24.
            get => (PrecioUnit - DctoUnit) * Cantidad;
        }

        public bool PrecioManual
        {
            get => _precioManual;
            set => SetProperty(ref _precioManual, value);
        }

        /// <summary>
        /// Kitchen destinations used on save only when Boton is missing or not valid.
        /// </summary>
        public List<string>? ItemsCuentasComanderasDestino { get; set; }

        public void EstablecerCantidadMontoDesdePvp(decimal cantidad, PvpItem pvpItem, bool transaccionEnMonedaExtranjera)
        {
            // A missing price in the chosen currency counts as 0. Costo and its AlicuotaIva are
            // dereferenced without checks, while a null ICO or INCBP rate passes a null class that
            // skips that tax.
            decimal precio = transaccionEnMonedaExtranjera ? pvpItem.PrecioMonedaExtranjera ?? 0 : pvpItem.PrecioMonedaLocal ?? 0;
            EstablecerCantidadMonto(cantidad, precio, pvpItem.Exento, transaccionEnMonedaExtranjera, pvpItem.Costo!.AlicuotaIco?.Clase, pvpItem.Costo.AlicuotaIncbp?.Clase, pvpItem.Costo.AlicuotaIva!.Clase, pvpItem.TasaDeCambio);
        }

        public override void EstablecerCantidadMonto(decimal cantidad, decimal precioBaseImponible, bool exentoIva, bool transaccionEnMonedaExtranjera, IvaClaseAlicuota? incClaseAlicuota, IvaClaseAlicuota? incbpClaseAlicuota, IvaClaseAlicuota ivaClaseAlicuota = IvaClaseAlicuota.Ninguna, TasaDeCambio? tasaDeCambio = null)
        {
            // The line's own fields are assigned first, then each tax breakdown is rebuilt from
            // the same price times quantity.
            Cantidad = cantidad;
            Exento = exentoIva;
            ClaseI = ivaClaseAlicuota;
            ClaseIIncBp = incbpClaseAlicuota;
            ClaseIInc = incClaseAlicuota;
            PrecioUnit = precioBaseImponible;

            TasaDeCambioPvp = tasaDeCambio;
            // For an exempt line the whole amount moves to the third argument; price 5 and
            // quantity 4 call EstablecerMontoUnico(0, 4, 20, clase) instead of (20, 4, 0, clase).
            // The exchange rate is copied to the IVA data only on the non-exempt path.
            if (exentoIva)
            {
                DatosIvaMi.EstablecerMontoUnico(0, cantidad, precioBaseImponible * cantidad, ivaClaseAlicuota);
            }
            else
            {
                DatosIvaMi.EstablecerMontoUnico(precioBaseImponible * cantidad, cantidad, 0, ivaClaseAlicuota);
                if (tasaDeCambio is not null)
                {
                    DatosIvaMi.TasaDeCambio = tasaDeCambio;
                }
            }
            // INC and bag-INC always take the full amount as taxable, even when IVA is exempt. A
            // null class skips the call and leaves that data as it was.
            if (incClaseAlicuota is not null)
            {
                DatosIncMi?.EstablecerMontoUnico(precioBaseImponible * cantidad, cantidad, 0, incClaseAlicuota.Value);
                if ((tasaDeCambio is not null) && (DatosIncMi is not null))
                {
                    DatosIncMi.TasaDeCambio = tasaDeCambio;
                }
            }
            if (incbpClaseAlicuota is not null)
            {
                DatosIncbpMi?.EstablecerMontoUnico(precioBaseImponible * cantidad, cantidad, 0, incbpClaseAlicuota.Value);
                if ((tasaDeCambio is not null) && (DatosIncbpMi is not null))
                {
                    DatosIncbpMi.TasaDeCambio = tasaDeCambio;
                }
            }
        }

        public async Task<bool> ProcesoContexto_Guardar(MivonexInvContext contextoDb, int codigoVenta, string codigoCompania, string codigoSedeCompania, string codigoInventarioCompania, string vendedorVenta, string usuarioVendedorAsignado, string codigoMoneda, string separadorContexto, CancellationToken cancellationToken = default)
        {
            // This state change outlives the call and affects every later read of
            // DescripcionVariantes.
            _separadorVariantesCompuesto = separadorContexto;

            return await ProcesoContexto_GuardarEntidadMovimientoInventario(contextoDb, x =>
            {
                x.ClaseIbolsas = (int?)(ClaseIIncBp);
                x.Tipo = 2;
                x.IdVenta = codigoVenta;
                x.IdLista = _listaPrecio;
                x.PrecioUnitario = _precioUnit;
                x.DescuentoUnitario = DctoUnit;

                // A line loaded from the database carries no variant list, so re-saving it keeps
                // its stored variants and their summary.
                if (Variantes is not null)
                {
                    x.SumarioVariantes = DescripcionVariantes;
                    x.TieneVariantes = Numeros.Numero10(!string.IsNullOrWhiteSpace(x.SumarioVariantes));
                }

                x.SumarioNotas = Notas;
                x.TieneNotas = !string.IsNullOrWhiteSpace(Notas);

                x.RestaurantEsEntrada = RestaurantEsEntrada;

                // The line seller is overridden only when an assigned user is given and differs
                // from the sale's seller, ignoring case; otherwise the entity keeps its Vendedor.
                if (!string.IsNullOrWhiteSpace(usuarioVendedorAsignado) && !string.Equals(usuarioVendedorAsignado, vendedorVenta, StringComparison.OrdinalIgnoreCase))
                {
                    x.Vendedor = usuarioVendedorAsignado;
                }

                if ((Boton?.EsValido ?? false))
                {
                    List<string> comanderasDestino;
                    // A button that gives priority to its default printer sends the line there
                    // without querying the button table.
                    if (Boton.PriorizarComanderaAmbiente && (!string.IsNullOrWhiteSpace(Boton.ComanderaPorDefecto)))
                    {
                        comanderasDestino = [Boton.ComanderaPorDefecto];
                    }
                    else
                    {
                        // Looks up the button row by ambiente and categoría. Single throws if no
                        // row or more than one row matches.
                        comanderasDestino = [.. contextoDb.Pos03Botones
                            .Include(b => b.IdAreaComanda)
                            .Single(b => (b.IdAmbiente == Boton.IdAmbiente) && (b.IdCategoria == Boton.IdCategoria)).IdAreaComanda
                                .Select(c => c.IdAreaComanda)];

                        // An empty area list from the database falls back to the button's default
                        // printer when one is set.
                        if ((comanderasDestino.Count == 0) && (!string.IsNullOrWhiteSpace(Boton.ComanderaPorDefecto)))
                        {
                            comanderasDestino = [Boton.ComanderaPorDefecto];
                        }
                    }

                    if (Boton.ComanderaCopia is not null)
                    {
                        // The copy printer is appended, and Distinct below drops it when it equals
                        // a destination already in the list.
                        comanderasDestino.Add(Boton.ComanderaCopia);
                    }
                    
                    // Destination rows are cleared and rebuilt so a re-saved line holds only the
                    // current set.
                    x.MovimientoInventarioAComanderasDestino.Clear();
                    foreach (var areaComandaDestino in comanderasDestino.Distinct())
                    {
                        x.MovimientoInventarioAComanderasDestino.Add(new MovimientoInventarioAComanderasDestino() { IdAreaComanda = areaComandaDestino });
                    }
                }
                else if (ItemsCuentasComanderasDestino?.Any() ?? false)
                {
                    // Used only when the button is not valid, and only when the list has at least
                    // one entry; otherwise the stored destinations are left untouched.
                    x.MovimientoInventarioAComanderasDestino.Clear();
                    foreach (var areaComandaDestino in ItemsCuentasComanderasDestino.Distinct())
                    {
                        x.MovimientoInventarioAComanderasDestino.Add(new MovimientoInventarioAComanderasDestino() { IdAreaComanda = areaComandaDestino });
                    }
                }


                // Uses the entity values set above; unit 10, discount 2 and quantity 3 store 24.
                x.PrecioTotalNeto = (x.PrecioUnitario - x.DescuentoUnitario) * x.Cant;

                
                // Only ever raises the flag; a line already stored as read-only is not cleared
                // here.
                if (GetEsSoloLectura())
                {
                    x.SoloLectura = true;
                }

                // Variant rows are rebuilt on every save, like the destinations above, so a
                // re-saved line does not append a second copy of them.
                if (Variantes is not null)
                {
                    x.MovimientoInventarioAVariantes.Clear();
                }
                // Orden starts at 0 and is pre-incremented, so the stored variants are numbered 1,
                // 2, 3 in list order.
                int orden = default;
                Variantes?.ForEach(v => x.MovimientoInventarioAVariantes.Add(new MovimientoInventarioAVariantes { Descripcion = v, Orden = ++orden }));

            }, codigoCompania, codigoSedeCompania, codigoInventarioCompania, codigoMoneda, cancellationToken: cancellationToken);
        }

        public async Task<bool> ProcesoContexto_Cargar(MivonexInvContext contextoDb, int codigoMovimientoInventario, CancellationToken cancellationToken = default)
        {
            // The default tax rates are read before loading and passed to the base loader together
            // with the mapping callback.
            var ivaPredeterminado = contextoDb.GetIvaPredeterminado();
            var incPredeterminado = contextoDb.GetIncPredeterminado();
            var incbpPredeterminado = contextoDb.GetIncbpPredeterminado();

            return await ProcesoContexto_CargarEntidadMovimientoInventario(contextoDb, codigoMovimientoInventario, entidad =>
            {
                Notas = entidad.SumarioNotas;
                _listaPrecio = entidad.IdLista;
                // Null stored prices and discounts load as 0.
                _precioUnit = entidad.PrecioUnitario ?? 0;
                DctoUnit = entidad.DescuentoUnitario ?? 0;
                _precioManual = (entidad.PrecioModificadoManual ?? 0) == 1;

                _restaurantEsEntrada = entidad.RestaurantEsEntrada;

                // Stored integers are cast back to tax classes; null stays null, so that tax has
                // no class.
                ClaseIIncBp = entidad.ClaseIbolsas != null ? (IvaClaseAlicuota?)entidad.ClaseIbolsas : null;
                ClaseIInc = entidad.ClaseIinc != null ? (IvaClaseAlicuota?)entidad.ClaseIinc : null;

                // Stored net total minus stored net discount, for example 24 - 0 = 24, feeds all
                // three tax breakdowns. INC and bag-INC are always loaded as non-exempt.
                decimal monto = (entidad.PrecioTotalNeto ?? 0) - (entidad.DescuentoTotalNeto ?? 0);
                DatosIvaMi.CargarMontoUnico(monto, entidad.Cant, Exento, ClaseI);
                DatosIncMi?.CargarMontoUnico(monto, entidad.Cant, false, ClaseIInc);
                DatosIncbpMi?.CargarMontoUnico(monto, entidad.Cant, false, ClaseIIncBp);

            }, ivaPredeterminado, incPredeterminado, incbpPredeterminado, cancellationToken);
        }

        public bool ProcesoContexto_CargarDummy(MivonexInvContext contextoDb, IvaClaseAlicuota ivaClaseAlicuota, bool ivaExento, decimal precioUnitario, decimal descuentoUnitario, decimal cant)
        {
            var ivaPredeterminado = contextoDb.GetIvaPredeterminado();
            var incPredeterminado = contextoDb.GetIncPredeterminado();
            var incbpPredeterminado = contextoDb.GetIncbpPredeterminado();

            // Cost is taken as 70% of the unit price, so a price of 10 gives a cost of 7.
            decimal montoCosto = precioUnitario * 0.7M;
            return ProcesoContexto_CargarEntidadDummy(montoCosto, cant, ivaClaseAlicuota, ivaExento, () =>
            {
                Notas = null;
                _listaPrecio = "DEF";
                _precioUnit = precioUnitario;
                DctoUnit = descuentoUnitario;
                _precioManual = false;

                _restaurantEsEntrada = false;

                // Only the bag-INC class is cleared here; ClaseIInc keeps whatever value it
                // already had.
                ClaseIIncBp = null;

                // Only the IVA data is loaded, from (price - discount) * quantity; for example (10
                // - 2) * 3 = 24.
                decimal monto = (precioUnitario - descuentoUnitario) * cant;
                DatosIvaMi.CargarMontoUnico(monto, cant, Exento, ClaseI);

            }, ivaPredeterminado, incPredeterminado, incbpPredeterminado);
        }
    }
}
