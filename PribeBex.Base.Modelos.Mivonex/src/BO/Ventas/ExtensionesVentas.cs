/*
 * Loads the sale-side models (item cost, per-list prices, item detail for a sale screen, customer
 * records and open accounts) from the inventory and security contexts. A price set is built in a
 * fixed order: CargarPreciosItem first fills a CostoItem with CargarCostoItem, then runs
 * CargarPvpItem once per price list against that same CostoItem, and the taxes, cost and
 * foreign-currency data it holds feed every price calculation.
 * CargarInfoItemVentaDetallesDesdeListado repeats that per unit layer and then adds button
 * variants. AsegurarClienteEnDb creates or updates a customer row and its branch before saving.
 * ACuenta and LlenarRenglonesDesdeDb map a stored sale and its inventory movements to a Cuenta.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Costos;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using PribeBex.Base.Utils;
using PribeBex.Base.Utils.Fiscal;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PribeBex.Dto.Mivonex.Mivonex.BO.Encabezados;
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.BO.Dinero;
using Clientes = PribeBex.DataContext.Mivonex.EntitiesInv.Clientes;

namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas
{
    /// <summary>
    /// Each method is an extension on a model or key type and reports success through a bool or
    /// returned object rather than through exceptions, though EF calls such as FirstAsync,
    /// SingleAsync and SingleOrDefaultAsync still throw when no row or more than one row matches.
    /// </summary>
    public static class ExtensionesVentas
    {
        /// <summary>
        /// Checks a typed tax id for a new customer: Nombre receives the normalized id and Id is
        /// true only when no customer row matches it. On null input or an id the country rules
        /// reject, the result is returned as constructed, with neither field set here.
        /// </summary>
        public static async Task<ModelBaseTriState> NuevoNumeroRifValido(this string nuevoValor, MivonexInvContext contextoDb, Compania compania, CancellationToken cancellationToken = default)
        {
            var r = new ModelBaseTriState();

            // A null value skips both the parsing and the database lookup.
            if (nuevoValor == null)
                return r;

            // The parser comes from the company's country code, so the same text can be valid for
            // one company and invalid for another.
            var rif = InfoFiscal.ObtenerInfoFiscalPais(compania.CodigoPais);
            rif.ReconocerRIF(nuevoValor);
            if (!rif.EsValido)
            {
                return r;
            }

            // The normalized form is stored so the caller can show or save the id as the country
            // rules format it.
            r.Nombre = rif.ValorSalida;

            // A match on any of three columns counts as taken: the customer code equal to the
            // derived code or to the normalized id, or the stored Rif equal to the normalized id.
            // AsNoTracking keeps this read-only check out of the change tracker.
            var registroCliente = await contextoDb.Clientes
                .AsNoTracking()
                .FirstOrDefaultAsync(c => c.IdCliente == rif.ValorCodigoSalida || c.IdCliente == rif.ValorSalida || c.Rif == rif.ValorSalida, cancellationToken);

            // Id is true when the id is free, for example false when a customer already has the
            // same Rif.
            r.Id = registroCliente == null;

            return r;
        }

        /// <summary>
        /// Marks Id true when no customer row holds exactly this email; a null value returns the
        /// result as constructed, with no query run.
        /// </summary>
        public static async Task<ModelBaseTriState> NuevoEmailValido(this string nuevoValor, MivonexInvContext contextoDb, Compania compania, CancellationToken cancellationToken = default)
        {
            var r = new ModelBaseTriState();

            if (nuevoValor == null)
                return r;

            // The comparison is a plain equality, so whether case differences count as a match is
            // left to the database collation.
            var registroCliente = await contextoDb.Clientes
                .AsNoTracking()
                .FirstOrDefaultAsync(c => c.Email == nuevoValor, cancellationToken);

            r.Id = registroCliente == null;

            return r;
        }

        /// <summary>
        /// Fills costoItem for one item/unit/inventory/layer key and returns CargadoOk. The key and
        /// all values are set only when the layer row is found; otherwise CargadoOk stays false and
        /// the other fields keep whatever they held.
        /// </summary>
        public static async Task<bool> CargarCostoItem(this CostoItem costoItem, MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, Compania compania, ItemUnidadInvCapa item, CancellationToken cancellationToken = default)
        {
            // Cleared first so that an early exit or a missing layer row leaves the object
            // reported as not loaded.
            costoItem.CargadoOk = false;

            var EsItemEnvasado = false;
            ItemsEnvasados IE = null;

            // A packaged-item code only counts when its row exists; a code with no row falls back
            // to the regular item's tax class, exemption and layer cost below.
            if (item.CodigoItemEnvasado != null)
            {
                IE = await contextoDb.ItemsEnvasados.FirstOrDefaultAsync(ie => ie.IdItemEnvasado == item.CodigoItemEnvasado.Value, cancellationToken);
                if (IE != null)
                    EsItemEnvasado = true;
            }

            // The include chain reaches the item record because the tax class, the exemption flag
            // and the foreign-cost flag are read from it. SingleOrDefaultAsync throws if the
            // four-part key matches more than one layer row.
            var iuic = await contextoDb.ItemsUnidadesInvCapas
                                .Include(iui => iui.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
                                .SingleOrDefaultAsync(x =>
                                    x.Inv == item.Inventario &&
                                    x.IdItem == item.Codigo &&
                                    x.IdUnidad == item.Unidad &&
                                    x.ItemCapaCodigo == item.Capa,
                                        cancellationToken);

            // Without a layer row nothing is loaded, even for a packaged item whose own row was
            // found.
            if (iuic != null)
            {
                IvaClaseAlicuota claseI;

                costoItem.Clave = item;

                // A packaged item carries its own tax class, exemption and unit cost, which
                // replace the regular item's values.
                if (EsItemEnvasado)
                {
                    claseI = (IvaClaseAlicuota)IE.ClaseI;
                    costoItem.Exento = IE.Exento;
                }
                else
                {
                    claseI = (IvaClaseAlicuota)iuic.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.ClaseI;
                    costoItem.Exento = iuic.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Exento == 1;
                }

                // The IVA rate uses FirstAsync, so an active IVA tax row for the item's class must
                // exist or the call throws. The free-zone setting read from the context is passed
                // in when the rate is derived.
                costoItem.AlicuotaIva = (await contextoDb.Impuestos
                                        .FirstAsync(x => x.Activo == 1 && x.IndiceClase == (int)claseI && x.CodigoImpuesto == "IVA", cancellationToken))
                                                    .GetAlicuotaImpuestoVentas(ExtensionesIva.IvaZonaLibre(contextoDb));

                // The IMPOCONSUMO and INCBP rates are optional: with no active row for the class,
                // the null-conditional leaves the rate null.
                costoItem.AlicuotaIco = (await contextoDb.Impuestos
                                        .FirstOrDefaultAsync(x => x.Activo == 1 && x.IndiceClase == (int)claseI && x.CodigoImpuesto == "IMPOCONSUMO", cancellationToken))?
                                                    .GetAlicuotaImpuestoVentas();

                costoItem.AlicuotaIncbp = (await contextoDb.Impuestos
                                        .FirstOrDefaultAsync(x => x.Activo == 1 && x.IndiceClase == (int)claseI && x.CodigoImpuesto == "INCBP", cancellationToken))?
                                                    .GetAlicuotaImpuestoVentas();

                // The current cost comes from the packaged item's unit cost or from the layer,
                // matching the source of the tax class above.
                costoItem.CostoActual = EsItemEnvasado ? IE.CostoUnitario : iuic.CostoActual;


                // Foreign-currency cost is loaded only for regular items flagged to cost in
                // foreign currency, whose layer uses cost modality 7 and whose unit record names a
                // currency. When any of these fails, TasaDeCambio and CostoMonedaExtranjera are
                // left untouched.
                var itemMarcaCostoExtranjero =
                            !EsItemEnvasado &&
                            iuic.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.CostoSeCalculaBaseMonedaExtranjera &&
                            iuic.ExtCostoModalidad == 7 &&
                            !string.IsNullOrWhiteSpace(iuic.ItemsUnidadesInv.IuicostoMoneda);

                if (itemMarcaCostoExtranjero)
                {
                    var monedaExtranjera = await PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania,
                                        iuic.ItemsUnidadesInv.IuicostoMoneda,
                                        cancellationToken);

                    // The rate used here is the one the currency exposes for computing sale
                    // prices, paired with the layer's foreign unit cost.
                    costoItem.TasaDeCambio = monedaExtranjera.TasaCalculoPvp();
                    costoItem.CostoMonedaExtranjera = iuic.ExtCostoUnitarioDdp;
                }

                // Reached only when the layer row exists; the IVA lookup above throws rather than
                // returning here.
                costoItem.CargadoOk = true;
            }

            return costoItem.CargadoOk;
        }

        /// <summary>
        /// Resolves one price for the item behind costoItem on one price list and returns
        /// CargadoOk. costoItem must already be loaded, since the key, the cost and the tax rates
        /// are read from it. A packaged item returns early with its stored price. Otherwise the
        /// list settings form the calculation, and a matching price row can replace them with a
        /// per-item margin or a fixed price. When the list is virtual, the base list is loaded
        /// recursively.
        /// </summary>
        public static async Task<bool> CargarPvpItem(this PvpItem pvpItem, MivonexInvContext contextoDb,
                                                     MivonexSecurityContext contextoSecurity, Compania compania,
                                                    CostoItem costoItem, ListaDePrecios registroLista,
                                                    ConfiguracionHablador configuracionHablador,
                                                    PribeBex.Base.Modelos.BO.Dinero.Moneda monedaLocal,
                                                    CancellationToken cancellationToken = default)
        {
            // The hablador configuration is assigned only when one is given, so a reused instance
            // keeps its earlier configuration when null is passed.
            pvpItem.CargadoOk = false;
            if (configuracionHablador != null)
                pvpItem.ConfiguracionHablador = configuracionHablador;

            pvpItem.MonedaLocal = monedaLocal;
            // Reset because only the fixed-price branch with a stored currency sets it back to
            // true.
            pvpItem.GuardadoEnMonedaExtranjera = false;

            pvpItem.Costo = costoItem;

            // Starting calculation: margin over sale price with the 0.3 default and no rounding.
            // The list and the price row may overwrite each part later.
            pvpItem.Calculo = new InfoPvpCalculo()
            {
                ModalidadCalculoUtilidad = ModalidadCalculoUtilidad.MargenSobrePvp,
                Margen = MargenPredeterminado,
                Redondeo = new InfoRedondear(),
                RedondearMonedaExtranjeraImpuestoIncluido = registroLista?.MonedaExtranjeraRedondearIvaIncluido ?? false
            };

            // Cleared so that a reused instance does not carry an earlier virtual definition into
            // the check at the end.
            pvpItem.Virtual = null;

            // The price key copies the cost key; its list id and title are filled in by the branch
            // that follows.
            pvpItem.Clave = new ItemUnidadInvCapaLista()
            {
                Codigo = pvpItem.Costo.Clave.Codigo,
                Unidad = pvpItem.Costo.Clave.Unidad,
                Capa = pvpItem.Costo.Clave.Capa,
                CodigoItemEnvasado = pvpItem.Costo.Clave.CodigoItemEnvasado,
                Inventario = pvpItem.Costo.Clave.Inventario
            };

            // For packaged items the list argument may be null, which is why the title below uses
            // null-conditional access.
            if (pvpItem.Clave.CodigoItemEnvasado != null)
            {
                var IE = await contextoDb.ItemsEnvasados.FirstOrDefaultAsync(ie => ie.IdItemEnvasado == pvpItem.Clave.CodigoItemEnvasado.Value, cancellationToken);
                if (IE != null)
                {
                    pvpItem.Vigente = true;
                    pvpItem.Clave.ListaDePrecios = IE.IdLista;
                    pvpItem.Clave.ListaDePreciosTitulo = registroLista?.Descripcion.MayusculaInicial();
                    pvpItem.PrecioLeidoEnDb = IE.PrecioUnitario;
                    pvpItem.PrecioObtenidoMonedaLocal = IE.PrecioUnitario;
                    pvpItem.Titulo = "Articulo Envasado";
                    pvpItem.Exento = IE.Exento;

                    // The packaged price is read as a local-currency amount, and only the USD
                    // payment rate is attached; no conversion is applied.
                    var monedaExtranjera = await PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, "USD", cancellationToken);
                    pvpItem.TasaDeCambio = monedaExtranjera.TasaPagos();
                    pvpItem.CargadoOk = true;
                    return true;
                }
            }

            // From here on registroLista must be non-null, as its fields are read directly.
            pvpItem.Clave.ListaDePrecios = registroLista.IdLista;
            pvpItem.Clave.ListaDePreciosTitulo = registroLista.Descripcion.MayusculaInicial();
            // Validity is checked against the date the context reports, so the caller can keep
            // prices that are out of date and filter them afterwards.
            pvpItem.Vigente = registroLista.EstaVigente(contextoDb.FechaActual());

            pvpItem.Calculo.EsAutomatico = registroLista.Automatico == 1;

            // Both price fields start null; only the branches below fill them, and a non-automatic
            // list with no fixed price row leaves them null.
            pvpItem.PrecioLeidoEnDb = null;
            pvpItem.PrecioObtenidoMonedaLocal = null;
            pvpItem.Titulo = registroLista.NombreCorto ?? registroLista.Descripcion;

            // Virtual data is read only for non-automatic lists; an automatic list flagged as
            // virtual is treated as an ordinary automatic list.
            if (pvpItem.Calculo.EsAutomatico == false)
            {
                if (registroLista.Virtual == 1)
                {
                    pvpItem.Virtual = new()
                    {
                        ListaBase = registroLista.VBasadoEn,
                        TipoCalculo = registroLista.VTipo,
                        Factor = registroLista.VFactor,
                    };
                }
            }

            // Only a stored mode that is a defined member of the enumeration replaces the default;
            // an unknown code keeps margin over sale price.
            if (registroLista.ModoCalculo != null && Enum.IsDefined(typeof(ModalidadCalculoUtilidad), (byte)registroLista.ModoCalculo.Value))
            {
                pvpItem.Calculo.ModalidadCalculoUtilidad = (Mivonex.BO.Inventario.Costos.ModalidadCalculoUtilidad)Convert.ToByte(registroLista.ModoCalculo.Value);
            }

            // A list with no profit percentage uses the default, so a null PorcentajeUtilidad
            // gives a margin of 0.3.
            pvpItem.Calculo.Margen = registroLista.PorcentajeUtilidad ?? MargenPredeterminado;

            // The rounding target applies only when the list's rounding flag equals 1; any other
            // value clears it to null.
            pvpItem.Calculo.Redondeo.RedondearA = registroLista.Redondear == 1 ? registroLista.RedondearA : null;
            pvpItem.Calculo.Redondeo.LuegoRestar = registroLista.RestarLuegoDeRedondear;
            // The list stores whether rounding works on the taxable base, so the flag is inverted
            // to mean rounding on the tax-included amount.
            pvpItem.Calculo.Redondeo.ConImpuestoIncluido = !registroLista.RedondearBaseImponible;
            pvpItem.Calculo.Redondeo.EnMonedaLocal = registroLista.RedondearEnMonedaLocal;

            // At most one price row is expected per inventory, item, unit, layer and list; a
            // second match throws.
            var precio = await contextoDb.Precios
                                .SingleOrDefaultAsync(x => x.Inv == costoItem.Clave.Inventario &&
                                              x.IdItem == costoItem.Clave.Codigo &&
                                              x.IdUnidad == costoItem.Clave.Unidad &&
                                              x.ItemCapaCodigo == costoItem.Clave.Capa &&
                                              x.IdLista == registroLista.IdLista,
                                              cancellationToken);

            // With no price row, an automatic list computes the price from cost with the USD
            // payment rate, and a manual list keeps a null price.
            if (precio == null)
            {
                var monedaExtranjera = await PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, "USD", cancellationToken);
                pvpItem.TasaDeCambio = monedaExtranjera.TasaPagos();

                if (pvpItem.Calculo.EsAutomatico)
                {
                    pvpItem.PrecioObtenidoMonedaLocal = pvpItem.Costo.PrecioCalculadoMonedaLocal(pvpItem.Calculo, pvpItem.TasaDeCambio);
                }
            }
            else
            {
                // The row's exemption flag is used for this price; the exemption on the cost
                // object is left unchanged.
                pvpItem.Exento = precio.Exento == 1;

                // A per-item margin on an automatic list overrides the list's mode, margin and all
                // four rounding settings.
                if (pvpItem.Calculo.EsAutomatico && precio.MargenFijado != null)
                {
                    // An undefined stored modality falls back to margin over sale price instead of
                    // keeping the list's mode.
                    if (Enum.IsDefined(typeof(ModalidadCalculoUtilidad), precio.MargenFijadoModalidad))
                    {
                        pvpItem.Calculo.ModalidadCalculoUtilidad = (Mivonex.BO.Inventario.Costos.ModalidadCalculoUtilidad)precio.MargenFijadoModalidad;
                    }
                    else
                    {
                        pvpItem.Calculo.ModalidadCalculoUtilidad = ModalidadCalculoUtilidad.MargenSobrePvp;
                    }

                    pvpItem.Calculo.Margen = precio.MargenFijado.Value;
                    pvpItem.Calculo.Redondeo.RedondearA = precio.MargenFijadoRedondearA;
                    pvpItem.Calculo.Redondeo.LuegoRestar = precio.MargenFijadoRestarDespuesDeRedondear;
                    pvpItem.Calculo.Redondeo.EnMonedaLocal = precio.MargenFijadoRedondearEnMonedaLocal;
                    pvpItem.Calculo.Redondeo.ConImpuestoIncluido = !precio.MargenFijadoRedondearBaseImponible;

                    // The rate comes from the row's currency when it names one and from USD
                    // otherwise.
                    PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda monedaExtranjera;

                    if (string.IsNullOrWhiteSpace(precio.MonedaExtranjera))
                    {
                        monedaExtranjera = await PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, "USD", cancellationToken);
                    }
                    else
                    {
                        monedaExtranjera = await PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, precio.MonedaExtranjera, cancellationToken);
                    }
                    // This branch and the fixed-price foreign branch call TasaPagos with true,
                    // unlike the plain USD lookups elsewhere in this method.
                    pvpItem.TasaDeCambio = monedaExtranjera.TasaPagos(true);

                    pvpItem.PrecioObtenidoMonedaLocal = pvpItem.Costo.PrecioCalculadoMonedaLocal(pvpItem.Calculo, pvpItem.TasaDeCambio);
                }
                else
                {
                    // A fixed row stores the price itself; on a non-automatic list a row that is
                    // not fixed leaves both price fields null and no rate is set.
                    if (precio.Fijo == 1)
                    {
                        pvpItem.PrecioLeidoEnDb = precio.Precio;

                        pvpItem.PrecioObtenidoMonedaLocal = precio.Precio;
                        // A currency on a fixed row means Precio is in that currency and is
                        // converted to local currency below.
                        pvpItem.GuardadoEnMonedaExtranjera = !string.IsNullOrWhiteSpace(precio.MonedaExtranjera);
                        if (pvpItem.GuardadoEnMonedaExtranjera)
                        {
                            var monedaExtranjera = await PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, precio.MonedaExtranjera, cancellationToken);
                            pvpItem.TasaDeCambio = monedaExtranjera.TasaPagos(true);

                            // With tax-included rounding, tax is added to the foreign price, the
                            // total is rounded to cents, converted at the rate, and then the tax
                            // is removed again. The result is a local net price whose tax-included
                            // foreign amount has whole cents.
                            if (pvpItem.Calculo.RedondearMonedaExtranjeraImpuestoIncluido == true)
                            {
                                pvpItem.PrecioObtenidoMonedaLocal = pvpItem.Costo.AlicuotaIva.MasImpuesto(pvpItem.Exento, pvpItem.PrecioObtenidoMonedaLocal ?? 0, 1,
                                    pvpItem.Costo.AlicuotaIco, pvpItem.Costo.AlicuotaIncbp);
                                // decimal.Round with two places uses banker's rounding: 11.605
                                // becomes 11.60 and 11.615 becomes 11.62.
                                pvpItem.PrecioObtenidoMonedaLocal = decimal.Round(pvpItem.PrecioObtenidoMonedaLocal.Value, 2);
                                pvpItem.PrecioObtenidoMonedaLocal *= pvpItem.TasaDeCambio.Tasa;
                                pvpItem.PrecioObtenidoMonedaLocal = pvpItem.Costo.AlicuotaIva.QuitarImpuesto(pvpItem.Exento, pvpItem.PrecioObtenidoMonedaLocal ?? 0, 1,
                                    costoItem.AlicuotaIco, pvpItem.Costo.AlicuotaIncbp);
                            }
                            else
                            {

                                // Without tax-included rounding the foreign price is simply
                                // multiplied by the rate, for example 10 × 36 = 360.
                                pvpItem.PrecioObtenidoMonedaLocal *= pvpItem.TasaDeCambio.Tasa;
                            }
                        }
                        else
                        {
                            // A fixed local price is kept as stored; only the USD payment rate is
                            // attached for display or payment.
                            var monedaExtranjera = await PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, "USD", cancellationToken);
                            pvpItem.TasaDeCambio = monedaExtranjera.TasaPagos();
                        }
                    }
                    else if (pvpItem.Calculo.EsAutomatico)
                    {
                        // A price row that is not fixed on an automatic list is computed from cost
                        // with the list's method, margin and rounding, as when there is no row.
                        var monedaExtranjera = await PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda.ObtenerMonedaExtranjera(contextoSecurity, compania, "USD", cancellationToken);
                        pvpItem.TasaDeCambio = monedaExtranjera.TasaPagos();
                        pvpItem.PrecioObtenidoMonedaLocal = pvpItem.Costo.PrecioCalculadoMonedaLocal(pvpItem.Calculo, pvpItem.TasaDeCambio);
                    }
                }
            }

            // Set only when a non-automatic list had its virtual flag on and the virtual data
            // reports itself as virtual; otherwise the load counts as done.
            if (pvpItem.Virtual?.EsVirtual == true)
            {
                var baseDatos = await contextoDb.ListaDePrecios.SingleAsync(x => x.IdLista == pvpItem.Virtual.ListaBase, cancellationToken);

                // The base list's price is loaded into a fresh PvpItem from the same cost,
                // hablador configuration and local currency. The virtual factor and type stay on
                // this item for later use.
                pvpItem.Virtual.PvpItemBase = new PvpItem();

                // Success depends on the base list load. That load can recurse again if the base
                // list is itself virtual, and SingleAsync throws when the base list id does not
                // exist.
                pvpItem.CargadoOk = await pvpItem.Virtual.PvpItemBase.CargarPvpItem(contextoDb,
                    contextoSecurity, compania,
                    costoItem, baseDatos, pvpItem.ConfiguracionHablador, pvpItem.MonedaLocal,
                    cancellationToken);
            }
            else
            {
                pvpItem.CargadoOk = true;
            }

            return pvpItem.CargadoOk;
           
        }

        /// <summary>
        /// Margin used whenever neither the list nor a price row supplies one, applied under the
        /// margin-over-sale-price mode.
        /// </summary>
        private const decimal MargenPredeterminado = 0.3m;



        /// <summary>
        /// Loads the cost and every relevant list price for one item key into preciosItem. When
        /// SoloVigente is true, prices from out-of-date lists are dropped; prices that resolve to
        /// no value are dropped in every case. Titles are normalized once the cost loads.
        /// </summary>
        public static async Task<bool> CargarPreciosItem(this PreciosItem preciosItem, MivonexInvContext contextoDb,
                                                        MivonexSecurityContext contextoSecurity, Compania compania,
                                                        ItemUnidadInvCapa Item, bool SoloVigente,
                                                        ConfiguracionHablador configuracionHablador,
                                                        PribeBex.Base.Modelos.BO.Dinero.Moneda monedaLocal,
                                                        CancellationToken cancellationToken = default)
        {
            preciosItem.CargadoOk = false;
            preciosItem.ItemUnidadInvCapa = Item;
            // A new cost and an empty price list are created on every call, so results from an
            // earlier load are discarded.
            preciosItem.CostoItem = new CostoItem();

            preciosItem.Precios = new();

            // Every price is computed from this cost object, so if the cost cannot be loaded no
            // list is read and CargadoOk stays false.
            if (await preciosItem.CostoItem.CargarCostoItem(contextoDb, contextoSecurity, compania, preciosItem.ItemUnidadInvCapa, cancellationToken))
            {
                // The packaged item's own price record supplies the list, so no list record is
                // passed.
                if (Item.CodigoItemEnvasado != null) // Si es un item envasado solo puede tener un precio
                {
                    var nuevoPrecio = new PvpItem();
                    if (await nuevoPrecio.CargarPvpItem(contextoDb, contextoSecurity,
                                                        compania,
                                                        preciosItem.CostoItem,
                                                        null, configuracionHablador, monedaLocal,
                                                        cancellationToken))
                    {
                        if (nuevoPrecio.TienePrecio)
                        {
                            if (!SoloVigente || nuevoPrecio.Vigente)
                                preciosItem.Precios.Add(nuevoPrecio);
                        }

                        preciosItem.CargadoOk = true;
                    }
                }
                else
                {
                    // FijarLista restricts the load to one list id; when it is blank, every list
                    // shown on the shelf label (MostrarEnHablador above 0) is loaded.
                    IQueryable<ListaDePrecios> QLista;
                    if (string.IsNullOrWhiteSpace(preciosItem.FijarLista))
                    {
                        QLista = contextoDb.ListaDePrecios.Where(l => l.MostrarEnHablador > 0);
                    }
                    else
                    {
                        QLista = contextoDb.ListaDePrecios.Where(x => x.IdLista == preciosItem.FijarLista);
                    }

                    // The lists are read synchronously into memory before the per-list loads
                    // start.
                    var listaDePrecios = QLista.ToList();
                    // Each list gets its own PvpItem built from the shared cost. A list whose load
                    // fails yields false, and CargadoOk is the result TrueForAllAsync combines
                    // from those values.
                    preciosItem.CargadoOk = await listaDePrecios
                                                        .TrueForAllAsync(async l =>
                                                        {
                                                            var nuevoPrecio = new PvpItem();
                                                            if (await nuevoPrecio.CargarPvpItem(contextoDb, contextoSecurity,
                                                                                                compania,
                                                                                                preciosItem.CostoItem,
                                                                                                l, configuracionHablador, monedaLocal,
                                                                                                cancellationToken))
                                                            {
                                                                // A loaded price with no value is not an error: it
                                                                // is skipped and the list still counts as
                                                                // successful.
                                                                if (nuevoPrecio.TienePrecio)
                                                                {
                                                                    if (!SoloVigente || nuevoPrecio.Vigente)
                                                                        preciosItem.Precios.Add(nuevoPrecio);
                                                                }

                                                                return true;
                                                            }

                                                            return false;
                                                        });
                }

                // Runs after every list has been processed, so titles are normalized over the full
                // set of kept prices.
                preciosItem.NormalizarTitulosPrecios();
            }

            return preciosItem.CargadoOk;
        }

        /// <summary>
        /// Convenience overload that keeps only prices from valid lists; it passes no cancellation
        /// token, so the default is used.
        /// </summary>
        public static async Task<bool> CargarPreciosItem(this PreciosItem preciosItem, MivonexInvContext contextoDb,
                                                        MivonexSecurityContext contextoSecurity, Compania compania,
                                                        ItemUnidadInvCapa Item,
                                                        ConfiguracionHablador configuracionHablador,
                                                        PribeBex.Base.Modelos.BO.Dinero.Moneda monedaLocal)
        {
            preciosItem.CargadoOk = await preciosItem.CargarPreciosItem(contextoDb, contextoSecurity,
                                                                        compania, Item,
                                                                        true, configuracionHablador,
                                                                        monedaLocal);

            return preciosItem.CargadoOk;
        }

        /// <summary>
        /// Creates or updates the customer row for cliente and, when sede is given, ensures its
        /// branch and address rows exist, saving after each stage. It always returns true,
        /// including when cliente is null, in which case nothing is done.
        /// </summary>
        internal static async Task<bool> AsegurarClienteEnDb(this Cliente cliente, MivonexInvContext contextoDb,
                                                            string codigoPais, ClienteSede sede = null,
                                                            CancellationToken cancellationToken = default)
        {
            if (cliente != null)
            {
                // Only a modified customer has its tax id normalized. A recognized id overwrites
                // both Rif and Id with the parser's outputs, so the customer code follows the tax
                // id.
                if (cliente.EstaDirty())
                {
                    var rif = InfoFiscal.ObtenerInfoFiscalPais(codigoPais);
                    if (rif != null)
                    {
                        if (rif.ValorReconocidoOK(cliente.Rif))
                        {
                            cliente.Rif = rif.ValorSalida;
                            cliente.Id = rif.ValorCodigoSalida;
                        }
                    }
                }

                // The generic consumer code DEF is used when the customer has no id, and the test
                // for it ignores case.
                var codigoCliente = cliente?.Id ?? "DEF";
                var esDef = codigoCliente.Equals("DEF", StringComparison.OrdinalIgnoreCase);

                // Branches and their addresses are included so the branch count and existing
                // address rows are available for the branch step below.
                var registroCliente = await contextoDb.Clientes.Include(cs => cs.ClientesSedes).ThenInclude(csd => csd.ClientesSedesDirecciones)
                    .FirstOrDefaultAsync(c => c.IdCliente == codigoCliente,cancellationToken);


                // A new row copies the customer's fields, taking the branch address when the
                // customer has none.
                if (registroCliente == null)
                {
                    registroCliente = contextoDb.NuevoCliente(codigoCliente);

                    registroCliente.Descripcion = cliente.CampoDescripcion();
                    registroCliente.Direccion = cliente.CampoDireccion() ?? sede?.Direccion;
                    registroCliente.Email = cliente.CampoEmail();
                    registroCliente.Rif = cliente.Rif;
                    // Phone numbers are stored only for named customers; the DEF row never gets
                    // one.
                    if (!esDef)
                    {
                        registroCliente.Telefonos = cliente.Telefono?.ToString();
                    }
                    registroCliente.WhatsAppPrefijo = cliente.WhatsApp?.CodigoPais;
                    registroCliente.WhatsAppNumero = cliente.WhatsApp?.Cuerpo;

                    contextoDb.Set<Clientes>().Add(registroCliente);
                }
                else
                {
                    // An existing DEF row is reset on each call to the generic final-consumer name
                    // with empty address and null contact fields, so details entered for a walk-in
                    // sale are not kept.
                    registroCliente.Descripcion = esDef ? "CONSUMIDOR FINAL" : cliente.CampoDescripcion();
                    registroCliente.Direccion = esDef ? string.Empty : cliente.CampoDireccion() ?? sede?.Direccion;

                    registroCliente.Telefonos = esDef ? null : cliente.Telefono?.ToString();
                    registroCliente.Email = esDef ? null : cliente.CampoEmail();
                    registroCliente.Rif = esDef ? null : cliente.Rif;
                    registroCliente.WhatsAppPrefijo = esDef ? null : cliente.WhatsApp?.CodigoPais;
                    registroCliente.WhatsAppNumero = esDef ? null : cliente.WhatsApp?.Cuerpo;

                }


                // Saved before re-reading so the mapped customer reflects the stored row,
                // including one just created.
                await contextoDb.SaveChangesAsync(cancellationToken);

                // Only the local reference is replaced; the caller's object keeps its original
                // values.
                cliente = registroCliente.GetCliente(codigoPais);

                // A branch with no id is created; an existing id is only used to find the row for
                // the address step.
                if (sede != null)
                {
                    if (sede.Id == null)
                    {
                        if (cliente.Sedes?.Any() == true)
                        {
                            // Extra branches are numbered from the current branch count: with two
                            // branches on file, the new id is S00003. A customer with no branches
                            // gets DEF.
                            sede.Id = "S" + (registroCliente.ClientesSedes.Count + 1).ToString().PadLeft(5, '0');
                        }
                        else
                        {
                            sede.Id = "DEF";
                        }

                        // The first branch of a customer becomes the main one; later branches get
                        // zone DEF and are created active.
                        var registroSede = new ClientesSedes()
                        {
                            Descripcion = sede.Nombre ?? "Sede",
                            IdCliente = registroCliente.IdCliente,
                            Direccion = sede.Direccion,
                            EsPrincipal = (byte)(registroCliente.ClientesSedes.Count == 0 ? 1 : 0),
                            IdZona = "DEF",
                            Activo = 1,
                            PersonaContacto = sede.PersonaContacto,
                            Referencia = sede.PuntoDeReferencia,
                            Telefonos = sede.Telefono,
                            IdSede = sede.Id,
                        };
                        // Saved here so the address step can query the new branch by its id.
                        contextoDb.Set<ClientesSedes>().Add(registroSede);

                        await contextoDb.SaveChangesAsync(cancellationToken);
                    }

                    // An address is attached only when a valid parish is given, and SingleAsync
                    // expects exactly one branch with this customer and branch id.
                    if (sede.Parroquia?.EsParroquiaValida == true)
                    {
                        var registroSede = await contextoDb.ClientesSedes.Include(csd => csd.ClientesSedesDirecciones)
                                                            .SingleAsync(cs => cs.IdCliente == registroCliente.IdCliente
                                                                            && cs.IdSede == sede.Id,cancellationToken);

                        // An existing address row is left as it is; only a missing one is created,
                        // with route DEF.
                        if (registroSede.ClientesSedesDirecciones == null)
                        {
                            registroSede.ClientesSedesDirecciones = new()
                            {
                                IdPais = sede.Parroquia.CodigoPais,
                                IdEstado = sede.Parroquia.CodigoEstado,
                                IdMunicipio = sede.Parroquia.CodigoMunicipio,
                                IdParroquia = sede.Parroquia.CodigoParroquia,
                                IdRuta = "DEF",

                            };

                            await contextoDb.SaveChangesAsync(cancellationToken);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Resolves a barcode to an item key, loads the sale details for that key on the given
        /// list, and picks a deposit for the sale button. Returns false when the barcode does not
        /// resolve or the details fail to load.
        /// </summary>
        public static async Task<bool> CargarInfoItemVentaDetalles(this InfoItemVentaDetalles data, 
                                                                    MivonexInvContext contextoDb,
                                                                    MivonexSecurityContext contextoSecurity,
                                                                    Compania compania,
                                                                    string barcode, string codigoInventario,
                                                                    string listaDePrecios, string capa,
                                                                    PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda moneda,
                                                                    ConfiguracionHablador configuracionHablador,
                                                                    CancellationToken cancellationToken = default)
        {
            // The factory receives the inventory and layer codes with the barcode; a null result
            // means no matching item key.
            var itemUnidadInvCapa = InventarioFactory.ItemUnidadInvCapaFromBarcode(barcode, codigoInventario, capa, contextoDb, true);

            if (itemUnidadInvCapa != null)
            {
                // Devuelve información de precio, existencia, etc.
                var claveListaDiaria = new ItemUnidadInvCapaLista()
                {
                    Codigo = itemUnidadInvCapa.Codigo,
                    Unidad = itemUnidadInvCapa.Unidad,
                    ListaDePrecios = listaDePrecios,
                    Inventario = itemUnidadInvCapa.Inventario,
                    Capa = itemUnidadInvCapa.Capa,
                    CodigoItemEnvasado = itemUnidadInvCapa.CodigoItemEnvasado
                };

                // No source button is passed, so no variants are loaded for a barcode lookup.
                if (await data.CargarInfoItemVentaDetalles(contextoDb, contextoSecurity,
                                                            compania, claveListaDiaria, null,
                                                            moneda,
                                                            configuracionHablador,
                                                            cancellationToken))
                {
                    // The deposit defaults to DEF. A different one is chosen only when
                    // sale-available stock exists and none of it is in DEF: with available
                    // deposits D02 and D05 and no DEF, D02 is used.
                    var idDeposito = "DEF";
                    var existenciaItemList = data.Existencia?.Detalles?.Any() == true
                                                    ? data.Existencia?.Detalles?.Where(e => e.DepositoDisponibleVenta).ToList()
                                                    : null;


                    // With no sale-available stock detail at all, DEF is kept even if the item has
                    // no stock there.
                    if (existenciaItemList != null && existenciaItemList.Any() && !existenciaItemList.Any(e => e.IdDeposito == idDeposito))
                    {
                        idDeposito = existenciaItemList.First().IdDeposito;
                    }

                    // The generated button replaces the null origin set during loading, carrying
                    // the item, the unit from the key and the chosen deposit.
                    var bo = new Boton()
                    {
                        Item = new()
                        {
                            IdItem = data.CodigoItem,
                            IdUnidad = claveListaDiaria.Unidad,
                            IdDeposito = idDeposito
                        }
                    };
                    data.BotonOrigen = bo;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the unit layers that match the key and hands them to the list-based loader, so
        /// callers with layers already loaded can skip this query.
        /// </summary>
        public static async Task<bool> CargarInfoItemVentaDetalles(this InfoItemVentaDetalles data,
                                                                    MivonexInvContext contextoDb,
                                                                    MivonexSecurityContext contextoSecurity,
                                                                    Compania compania,
                                                                    ItemUnidadInvCapaLista clave, Boton BotonOrigen,
                                                                    PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda moneda,
                                                                    ConfiguracionHablador configuracionHablador,
                                                                    CancellationToken cancellationToken = default)
        {
            // Which units and layers match is decided by the factory from the key.
            var listado = await InventarioFactory.ListadoItemsUnidadesInvCapas(contextoDb, clave, cancellationToken);

            return await data.CargarInfoItemVentaDetallesDesdeListado(listado, contextoDb, contextoSecurity,
                                                                      compania, clave, BotonOrigen,
                                                                      moneda, configuracionHablador,
                                                                      cancellationToken);
        }

        /// <summary>
        /// Loads item detail, prices per unit layer and button variants into data and returns
        /// CargadoOk. It is true only when the base inventory load succeeds, the layer list is
        /// non-empty and every layer's prices load.
        /// </summary>
        internal static async Task<bool> CargarInfoItemVentaDetallesDesdeListado(this InfoItemVentaDetalles data,
                                                                    List<ItemsUnidadesInvCapas> listado,
                                                                    MivonexInvContext contextoDb,
                                                                    MivonexSecurityContext contextoSecurity,
                                                                    Compania compania,
                                                                    ItemUnidadInvCapaLista clave, Boton BotonOrigen,
                                                                    PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda moneda,
                                                                    ConfiguracionHablador configuracionHablador,
                                                                    CancellationToken cancellationToken = default)
        { 
            // Intenta cargar los datos base del artículo y su existencia
            if (await InventarioFactory.CargarInfoItemInventarioDetallesDesdeListado(data,
                                                                         listado, contextoDb,
                                                                         clave,
                                                                         cancellationToken))
            {
                // Reset after the base load so that only a complete price load below can set it
                // back to true.
                data.CargadoOk = false;
                data.Moneda = moneda;
                data.BotonOrigen = BotonOrigen;

                // An empty or null layer list leaves CargadoOk false even though the base data
                // loaded.
                if (listado?.Any() == true)
                {
                    // SingleAsync requires the item row to exist; the department navigation is
                    // needed for the class code on each price entry.
                    var item = await contextoDb.Items.Include(i => i.IdDepartamentoNavigation).Include(b => b.DatosItemsB2b)
                                   .SingleAsync(i => i.IdItem == clave.Codigo, cancellationToken);


                    
                    // Specification entries are ordered by their Orden field and map the label to
                    // Id and the value to Nombre.
                    data.Especificaciones = new()
                    {
                        Avance = item.EcAvance,
                        Especificaciones = item.DatosItemsB2b?.OrderBy(o => o.Orden)
                            .Select(s => new ModelBaseNombre { Id = s.Etiqueta, Nombre = s.Valor }).ToList()
                    };

                    var listadoPrecios = new List<ItemUnidadInvCapaPrecios>();

                    // List.TrueForAll stops at the first layer whose prices fail, so later layers
                    // are not processed and the partial list is not assigned to data.
                    var allLoadedSuccessfully = listado
                                     .TrueForAll(l =>
                                     {
                                         var presentacionPrecio = new ItemUnidadInvCapaPrecios();

                                         presentacionPrecio.Codigo = l.IdItem;
                                         presentacionPrecio.Unidad = l.IdUnidad;
                                         presentacionPrecio.NombreUnidad = l.ItemsUnidadesInv.ItemsUnidades.IdUnidadNavigation.NombreCompleto;
                                         presentacionPrecio.AbreviaturaUnidad = l.ItemsUnidadesInv.ItemsUnidades.IdUnidadNavigation.Abreviatura;
                                         presentacionPrecio.ModalidadCantidadItem = (PribeBex.Base.Modelos.Mivonex.BO.Inventario.ModalidadCantidadItem)l.ItemsUnidadesInv.ItemsUnidades.UtilizaBalanzaVenta;


                                         presentacionPrecio.Capa = l.ItemCapaCodigo;
                                         presentacionPrecio.Inventario = l.Inv;

                                         presentacionPrecio.CodigoDepartamento = item.IdDepartamento;
                                         presentacionPrecio.CodigoMarca = item.IdMarca;
                                         presentacionPrecio.CodigoClase = item.IdDepartamentoNavigation.ClaseDepartamento;


                                         presentacionPrecio.CodigoItemEnvasado = clave.CodigoItemEnvasado;
                                         // The key's list id is passed as the fixed list, so a
                                         // blank id loads every shelf-label list instead of one.
                                         presentacionPrecio.PreciosItem = new PreciosItem { FijarLista = clave.ListaDePrecios };
                                         var ip = new ItemUnidadInvCapa()
                                         {
                                             Capa = presentacionPrecio.Capa,
                                             Codigo = presentacionPrecio.Codigo,
                                             Inventario = presentacionPrecio.Inventario,
                                             Unidad = presentacionPrecio.Unidad,
                                             CodigoItemEnvasado = presentacionPrecio.CodigoItemEnvasado
                                         };
                                         // The async price load is awaited synchronously with
                                         // Result inside the predicate, and only prices from valid
                                         // lists are kept.
                                         if (presentacionPrecio.PreciosItem.CargarPreciosItem(contextoDb, contextoSecurity,
                                                                                              compania, ip, true,
                                                                                              configuracionHablador,
                                                                                              moneda)
                                                                                              .Result) 
                                         {
                                             listadoPrecios.Add(presentacionPrecio);
                                             return true;
                                         }
                                         else
                                         {
                                             return false;
                                         }

                                     });

                    // Prices and variants are stored only when every layer loaded.
                    if (allLoadedSuccessfully)
                    {
                        data.ListadoPrecios = listadoPrecios;

                        // Variants come from the POS button the item was opened from; without a
                        // source button, both variant lists keep their previous values.
                        if(data.BotonOrigen != null)
                        {
                            List<DefinicionVariantes> listaVariantes = [];
                            List<DefinicionVariantesVariantes> listaVariantesVariantes = [];

                            // The button is found by category and ambient; SingleOrDefaultAsync
                            // throws when more than one matches.
                            var v = await contextoDb.Pos03Botones.Include(p => p.IdVariante).ThenInclude(vv => vv.VariantesVentaDetalles)
                                .SingleOrDefaultAsync(p=> p.IdCategoria == data.BotonOrigen.IdCategoria 
                                                            && p.IdAmbiente == data.BotonOrigen.IdAmbiente, cancellationToken);

                                   v?.IdVariante.ToList().ForEach(v =>
                                   {
                                       listaVariantes.Add(new DefinicionVariantes() { 
                                          Codigo = v.IdVariante, Modo = v.Modo, Requerido = v.Requerido == 1  
                                       });



                                       // Detail rows are ordered by Orden and tagged with the
                                       // variant code so they can be grouped by variant later.
                                       var variantes = v.VariantesVentaDetalles.ToList().OrderBy(o=>o.Orden).Select(
                                           varianteVenta => new DefinicionVariantesVariantes()
                                           {
                                               CodigoVariante = v.IdVariante,
                                               Descripcion = varianteVenta.Descripcion

                                           }).ToList();
                                       listaVariantesVariantes.AddRange(variantes);
                                   });

                            // When the button defines no variants, the parent category's button in
                            // the same ambient is tried, one level only; Padre 0 means there is no
                            // parent.
                            if(listaVariantes.Count == 0 && data.BotonOrigen.Padre != 0)
                            {
                                v = await contextoDb.Pos03Botones
                                                                    .Include(b=>b.IdVariante).ThenInclude(vv => vv.VariantesVentaDetalles)
                                    .SingleOrDefaultAsync(p => p.IdCategoria == data.BotonOrigen.Padre
                                                                && p.IdAmbiente == data.BotonOrigen.IdAmbiente, cancellationToken);

                                v?.IdVariante.ToList()
                                        .ForEach(v =>
                                        {
                                            listaVariantes.Add(new DefinicionVariantes()
                                            {
                                                Codigo = v.IdVariante,
                                                Modo = v.Modo,
                                                Requerido = v.Requerido == 1
                                            });

                                            var variantes = v.VariantesVentaDetalles.ToList().OrderBy(o => o.Orden).Select(
                                                varianteVenta => new DefinicionVariantesVariantes()
                                                {
                                                    CodigoVariante = v.IdVariante,
                                                    Descripcion = varianteVenta.Descripcion

                                                }).ToList();
                                            listaVariantesVariantes.AddRange(variantes);
                                        });
                            }

                            // Assigned even when empty, so earlier variant data on the object is
                            // replaced.
                            data.ListaVariantes = listaVariantes;
                            data.ListaVariantesDetalle = listaVariantesVariantes;

                        }

                    }

                    // On a failed layer, CargadoOk is false and ListadoPrecios keeps its earlier
                    // value.
                    data.CargadoOk = allLoadedSuccessfully;
                }
            }
            return data.CargadoOk;
            
        }

        /// <summary>
        /// Maps a stored sale to a Cuenta, returning null when the sale's currency record cannot be
        /// loaded. The sale must come with its currency, customer branch with customer, user and
        /// web order navigations loaded, and configuracionHablador must be non-null, since all are
        /// read directly.
        /// </summary>
        public static Cuenta ACuenta(this PribeBex.DataContext.Mivonex.EntitiesInv.Ventas registroVenta, Compania compania, ConfiguracionHablador configuracionHablador)
        {
            var monedaRef2 = new PribeBex.Base.Modelos.Mivonex.BO.Dinero.Moneda();
            // The currency is loaded before anything else, so a failure returns before any other
            // field is read.
            if (!monedaRef2.ProcesoContexto_CargarDesdeRegistroMonedaInv(registroVenta.MonedaTransaccionNavigation))
            {
                return null;
            }
            var cuenta = new Cuenta
            {
                Compania = registroVenta.IdCompania,
                Id = registroVenta.GlobalId,
                TasaDeCambioEncabezado = TasaDeCambio.NuevaTasaDeCambio(registroVenta.FactorDeCambioUtilizado, registroVenta.MonedaExtranjeraUtilizada),
                Transporte = Venta.ProcesoContexto_CargarTransporte(registroVenta, compania),
                ConfiguracionHablador = configuracionHablador,
                Moneda = monedaRef2,
                CodigoAmbiente = registroVenta.Ambiente,
                CodigoMesa = registroVenta.Mesa,
                NombreClienteOcasional = registroVenta.DocumentoCompra,
                PuntoDeVenta = registroVenta.PuntoDeVenta == 1,
                Hora = registroVenta.FechaCreacion,
                IdVenta = registroVenta.IdVenta,
                VentaRealizada = registroVenta.VentaRealizada == 1,
                Anulado = registroVenta.Anulado == 1,
            };
            // The row version is kept so a later save can detect that another user changed the
            // same sale.
            cuenta.SemaforoConcurrencia = new()
            {
                ValorActual = registroVenta.Rwvs
            };

            // Two display flags choose among four totals: preferring foreign currency without tax
            // gives MontoNetoSegunTasaDeCambio, and local currency with tax gives GranTotal.
            cuenta.MontoActual = configuracionHablador.PreferirMostrarMonedaExtranjera
                            ? (configuracionHablador.MostrarSinImpuesto
                                ? registroVenta.MontoNetoSegunTasaDeCambio
                                : registroVenta.GranTotalSegunTasaDeCambio)
                            : (configuracionHablador.MostrarSinImpuesto
                                ? registroVenta.Neto
                                : registroVenta.GranTotal);

            // A named customer shows its stored description; for DEF the occasional-customer name
            // kept in DocumentoCompra is used.
            cuenta.NombreCliente = registroVenta.IdCliente != "DEF" ? registroVenta.ClientesSedes.IdClienteNavigation.Descripcion : registroVenta.DocumentoCompra;

            cuenta.Mesero = new()
            {
                Codigo = registroVenta.IdUsuario,
                Nombre = registroVenta.IdUsuarioNavigation.Nombre,
            };

            cuenta.ProformaEmitida = !string.IsNullOrWhiteSpace(registroVenta.SerialIfproforma);

            // The full customer is mapped for DEF as well, using the company's country code.
            cuenta.Cliente = registroVenta.ClientesSedes.IdClienteNavigation.GetCliente(compania.CodigoPais);
            cuenta.Sede = registroVenta.ClientesSedes.IdSede;
            cuenta.FechaEntregaSolicitada = registroVenta.FechaEntregaPedido;

            // Order dates and the pay-in-foreign-currency flag exist only for sales that came from
            // a web order.
            cuenta.DatosPedido = registroVenta.VentasPedidosWeb == null
                        ? null : new DatosPedido()
                        {
                            FechaInicio = registroVenta.VentasPedidosWeb.Iniciado,
                            FechaFin = registroVenta.VentasPedidosWeb.FinalizadoFecha,
                            PagarEnDivisas = registroVenta.VentasPedidosWeb.PagoEnDivisa
                        };

            return cuenta;
        }

        /// <summary>
        /// Replaces the account's lines with the sale's inventory movements, read without tracking
        /// and in movement-id order. c.IdVenta must have a value.
        /// </summary>
        public static async Task LlenarRenglonesDesdeDb(this Cuenta c, MivonexInvContext contextoDb, DateTime fechaHoy,
                                                        bool soloActivo, ConfiguracionHablador configuracionHablador,
                                                        CancellationToken cancellationToken)
        {
            var q = contextoDb.MovimientoInventarioA
                                    .Where(m => m.IdVenta == c.IdVenta.Value);

            // With soloActivo, movements marked as removed are left out; otherwise removed lines
            // are returned too.
            if (soloActivo)
            {
                q = q.Where(q => q.Quitado == 0);
            }

            // The includes load the item with its brand, kitchen-printer destinations, component
            // details and variants, so each line is built without further queries.
            var listado = await q.Include(cd=>cd.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
                                        .Include(m=>m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.IdMarcaNavigation)
                                        .Include(o=>o.MovimientoInventarioAComanderasDestino)
                                        .Include(deta=>deta.MovimientoInventarioCompuestoDetalleA)
                                        .Include(deta=>deta.MovimientoInventarioAVariantes)
                                        .OrderBy(o => o.IdMovimientoInventario).AsNoTracking()
                                    .ToListAsync(cancellationToken);

            // Each movement becomes an account line computed against fechaHoy.
            var r = listado.Select((MovimientoInventarioA s) =>
                s.GetRenglonCuenta(fechaHoy));

            // A new collection replaces any lines the account already had.
            c.Renglones = new(r);
            c.ConfiguracionHablador = configuracionHablador;

        }
    }
}
