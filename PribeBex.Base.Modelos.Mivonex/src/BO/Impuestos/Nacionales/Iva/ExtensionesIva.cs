/*
 * Converts tax-rate entities into AlicuotaIva objects and moves IVA figures between a DatosIva
 * model and the tax rows of sales, purchases and inventory movements. Loading fills the general,
 * reduced and general-plus-additional rate lines from the rows that match each line's rate class
 * and tax code, then reads the exempt amount. Saving writes each rate line's row, adding or
 * removing it through the context, and then writes the exempt row. When EsNa is set, only the
 * general line and the exempt row are written. GetIva builds an Iva from every rate stored for one
 * tax code, and no method here calls SaveChanges, so the caller must persist the tracked changes.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TasaDeCambio = PribeBex.Base.Modelos.BO.Dinero.TasaDeCambio;

namespace PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva
{
    using Compras = PribeBex.DataContext.Mivonex.EntitiesInv.Compras;

    public static class ExtensionesIva
    {
        /// <summary>
        /// The stored Alicuota goes to Alicuota for a Porcentual rate and to ValorNominal for a
        /// ValorFijo rate, and the other field is 0. For example, TipoAlicuota Porcentual with
        /// Alicuota 16 gives Alicuota 16 and ValorNominal 0. A null Activo counts as inactive, and
        /// IndiceClase is always read through .Value, so a null class index throws.
        /// </summary>
        public static AlicuotaIva GetAlicuotaImpuestoVentas(this PribeBex.DataContext.Mivonex.Entities.Impuestos entidad)
        {
            var loAlicuota = new AlicuotaIva
            {
                Codigo = entidad.IdImpuesto,
                CodigoImpuesto = entidad.CodigoImpuesto,
                Siglas = entidad.Siglas,
                TipoTarifa = (TipoTarifaImpuesto)entidad.TipoAlicuota,
                Alicuota = entidad.TipoAlicuota == (Int32)TipoTarifaImpuesto.Porcentual ? entidad.Alicuota.Value : 0m,
                ValorNominal = entidad.TipoAlicuota == (Int32)TipoTarifaImpuesto.ValorFijo ? entidad.Alicuota.Value : 0m,
                Activo = entidad.Activo != null ? entidad.Activo == 1 : false,
                DescripcionClase = entidad.Clase,
                Clase = (IvaClaseAlicuota)(entidad.IndiceClase.Value)
            };
            return loAlicuota;
        }

        /// <summary>
        /// Does the same mapping for the inventory entity and also stamps EsNa. GetIva passes its
        /// free-zone result here, so every rate in one IVA list carries the same flag.
        /// </summary>
        public static AlicuotaIva GetAlicuotaImpuestoVentas(this PribeBex.DataContext.Mivonex.EntitiesInv.Impuestos entidad, Boolean esNa = false)
        {
            var loAlicuota = new AlicuotaIva
            {
                Codigo = entidad.IdImpuesto,
                CodigoImpuesto = entidad.CodigoImpuesto,
                Siglas = entidad.Siglas,
                TipoTarifa = (TipoTarifaImpuesto)entidad.TipoAlicuota,
                Alicuota = entidad.TipoAlicuota == (Int32)TipoTarifaImpuesto.Porcentual ? entidad.Alicuota.Value : 0m,
                ValorNominal = entidad.TipoAlicuota == (Int32)TipoTarifaImpuesto.ValorFijo ? entidad.Alicuota.Value : 0m,
                Activo = entidad.Activo != null ? entidad.Activo == 1 : false,
                DescripcionClase = entidad.Clase,
                Clase = (IvaClaseAlicuota)(entidad.IndiceClase.Value),
                EsNa = esNa
            };
            return loAlicuota;
        }

        /// <summary>
        /// The &amp;&amp; chain runs in order, but every helper it calls returns true, so all three
        /// rate lines and the exempt amount are always loaded.
        /// </summary>
        public static Boolean CargarVenta(this DatosIva datosIva, PribeBex.DataContext.Mivonex.EntitiesInv.Ventas entidadVenta)
        {
            return datosIva.RenglonGeneral.CargarRenglonVenta(entidadVenta, datosIva.CodigoImpuesto) &&
                datosIva.RenglonReducida.CargarRenglonVenta(entidadVenta, datosIva.CodigoImpuesto) &&
                datosIva.RenglonGeneralMasAdicional.CargarRenglonVenta(entidadVenta, datosIva.CodigoImpuesto) &&
                CargarExentoVenta(datosIva, entidadVenta, datosIva.CodigoImpuesto);
        }

        /// <summary>
        /// Does the same for purchases. Each line is filled from the purchase tax row of its own
        /// class, and the exempt amount is read last.
        /// </summary>
        public static Boolean CargarCompra(this DatosIva datosIva, Compras entidadCompra)
        {
            return datosIva.RenglonGeneral.CargarRenglonCompra(entidadCompra, datosIva.CodigoImpuesto) &&
                datosIva.RenglonReducida.CargarRenglonCompra(entidadCompra, datosIva.CodigoImpuesto) &&
                datosIva.RenglonGeneralMasAdicional.CargarRenglonCompra(entidadCompra, datosIva.CodigoImpuesto) &&
                CargarExentoCompra(datosIva, entidadCompra, datosIva.CodigoImpuesto);
        }

        /// <summary>
        /// Fills a line from the given figures without any stored entity. Units are kept only for
        /// non-percentage rates, retention is cleared, and a line without a rate is cleared
        /// entirely.
        /// </summary>
        public static Boolean CargarRenglonDummy(this DatosIvaRenglon Renglon, Decimal baseImponible, Decimal unidadesBase)
        {
            if (Renglon.AlicuotaIVA != null)
            {
                Renglon.BaseImponible = baseImponible;
                if (Renglon.AlicuotaIVA.EsPorcentual) Renglon.TotalUnidadesBase = null;
                else Renglon.TotalUnidadesBase = unidadesBase;
                Renglon.AlicuotaRetencion = 0;
            }
            else Renglon.Limpiar();
            return true;
        }

        /// <summary>
        /// Only the first purchase tax row whose referenced tax has the line's class index and tax
        /// code is used. If there is no such row, the line is cleared, so it never keeps figures
        /// from an earlier load.
        /// </summary>
        private static Boolean CargarRenglonCompra(this DatosIvaRenglon renglon, Compras entidadCompra, String codigoImpuesto)
        {
            if (renglon.AlicuotaIVA != null)
            {
                var claseRenglon = renglon.AlicuotaIVA.Clase;
                var impuestoIva = entidadCompra.ComprasImpuestos.FirstOrDefault(i => i.IdImpuestoNavigation.IndiceClase == (Int32)claseRenglon && i.IdImpuestoNavigation.CodigoImpuesto == codigoImpuesto);
                if (impuestoIva == null) renglon.Limpiar();
                else
                {
                    renglon.IdImpuesto = impuestoIva.IdImpuesto;
                    renglon.BaseImponible = impuestoIva.BaseImponible ?? 0;
                    // The stored row's rate type overwrites the line's rate object in place.
                    // EsPorcentual below therefore reflects the stored row, not the configured
                    // rate.
                    renglon.AlicuotaIVA.TipoTarifa = (TipoTarifaImpuesto)impuestoIva.TipoAlicuota;

                    if (renglon.AlicuotaIVA.EsPorcentual)
                    {
                        renglon.AlicuotaIVA.Alicuota = impuestoIva.Alicuota ?? 0;
                        renglon.AlicuotaIVA.ValorNominal = 0;
                        renglon.TotalUnidadesBase = null;
                    }
                    else
                    {
                        renglon.AlicuotaIVA.Alicuota = 0;
                        renglon.AlicuotaIVA.ValorNominal = impuestoIva.Alicuota ?? 0;
                        renglon.TotalUnidadesBase = impuestoIva.BaseImponibleUnidades;
                    }
                    // A null retention rate becomes 0.
                    renglon.AlicuotaRetencion = impuestoIva.AlicuotaRetencion ?? 0;
                    // A zero factor leaves the line's current TasaDeCambio untouched. Any other
                    // factor builds a rate in the purchase's transaction currency.
                    if (impuestoIva.FactorDeCambio != 0)
                    {
                        renglon.TasaDeCambio = new TasaDeCambio()
                        {
                            Divisa = new Divisa() { CodigoMoneda = impuestoIva.IdCompraNavigation.MonedaTransaccion},
                            Tasa = impuestoIva.FactorDeCambio
                        };
                    }
                }
            }
            else renglon.Limpiar();
            return true;

        }

        /// <summary>
        /// Mirrors CargarRenglonCompra for sale tax rows. The rate type and value come from the
        /// stored row, and the exchange rate uses the sale's transaction currency.
        /// </summary>
        private static Boolean CargarRenglonVenta(this DatosIvaRenglon Renglon, PribeBex.DataContext.Mivonex.EntitiesInv.Ventas EntidadVenta, String codigoImpuesto)
        {
            if (Renglon.AlicuotaIVA != null)
            {
                var claseRenglon = Renglon.AlicuotaIVA.Clase;
                var impuestoIva = EntidadVenta.VentasImpuestos.FirstOrDefault(i => i.IdImpuestoNavigation.IndiceClase == (Int32)claseRenglon && i.IdImpuestoNavigation.CodigoImpuesto == codigoImpuesto);
                if (impuestoIva == null) Renglon.Limpiar();
                else
                {
                    Renglon.IdImpuesto = impuestoIva.IdImpuesto;
                    Renglon.BaseImponible = impuestoIva.BaseImponible ?? 0;
                    Renglon.AlicuotaIVA.TipoTarifa = (TipoTarifaImpuesto)impuestoIva.TipoAlicuota;

                    if (Renglon.AlicuotaIVA.EsPorcentual)
                    {
                        Renglon.AlicuotaIVA.Alicuota = impuestoIva.Alicuota ?? 0;
                        Renglon.AlicuotaIVA.ValorNominal = 0;
                        Renglon.TotalUnidadesBase = null;
                    }
                    else
                    {
                        Renglon.AlicuotaIVA.Alicuota = 0;
                        Renglon.AlicuotaIVA.ValorNominal = impuestoIva.Alicuota ?? 0;
                        Renglon.TotalUnidadesBase = impuestoIva.BaseImponibleUnidades;
                    }
                    Renglon.AlicuotaRetencion = impuestoIva.AlicuotaRetencion ?? 0;
                    if(impuestoIva.FactorDeCambio != 0)
                    {
                        Renglon.TasaDeCambio = new TasaDeCambio()
                        {
                            Divisa = new Divisa() { CodigoMoneda = impuestoIva.IdVentaNavigation.MonedaTransaccion },
                            Tasa = impuestoIva.FactorDeCambio
                        };
                    }
                }
            }
            else Renglon.Limpiar();
            return true;
        }

        private static Boolean CargarExentoVenta(this DatosIva datosIva, PribeBex.DataContext.Mivonex.EntitiesInv.Ventas entidadCompra, String codigoImpuesto)
        {
            // Resetting first means a sale with no exempt row ends with MontoExento 0 instead of a
            // previous value.
            datosIva.MontoExento = 0m;
            // Under lifted comparison, a row whose Exento is null also passes the != 0 test and
            // then yields 0.
            var impuestoIva = entidadCompra.VentasImpuestos.FirstOrDefault(i => i.Exento != 0 && i.CodigoImpuesto == codigoImpuesto);
            if (impuestoIva != null)
            {
                datosIva.MontoExento = impuestoIva.Exento ?? 0m;
            }
            return true;
        }

        /// <summary>
        /// Does the same for purchase tax rows. It takes the first row with a non-zero exempt value
        /// for this tax code.
        /// </summary>
        private static Boolean CargarExentoCompra(this DatosIva datosIva, Compras entidadCompra, String codigoImpuesto)
        {
            datosIva.MontoExento = 0m;
            var impuestoIva = entidadCompra.ComprasImpuestos.FirstOrDefault(i => i.Exento != 0 && i.CodigoImpuesto == codigoImpuesto);
            if (impuestoIva != null)
            {
                datosIva.MontoExento = impuestoIva.Exento ?? 0m;
            }
            return true;
        }

        /// <summary>
        /// Sets the exempt amount directly, with no entity lookup.
        /// </summary>
        public static Boolean CargarExentoDummy(this DatosIva datosIva, Decimal montoExento)
        {
            datosIva.MontoExento = montoExento;
            return true;
        }

        /// <summary>
        /// In the EsNa branch, the reduced and general-plus-additional lines are not written, so
        /// any rows they already have are left as they are.
        /// </summary>
        public static Boolean GuardarVenta(this DatosIva datosIva, PribeBex.DataContext.Mivonex.EntitiesInv.Ventas entidadVenta, MivonexInvContext contexto)
        {
            if(datosIva.EsNa)
            {
                return datosIva.RenglonGeneral.GuardarRenglonVenta(entidadVenta, contexto) &&
                datosIva.GuardarExentoVenta(entidadVenta, contexto);
            }
            else
            {
                return datosIva.RenglonGeneral.GuardarRenglonVenta(entidadVenta, contexto) &&
                datosIva.RenglonReducida.GuardarRenglonVenta(entidadVenta, contexto) &&
                datosIva.RenglonGeneralMasAdicional.GuardarRenglonVenta(entidadVenta, contexto) &&
                datosIva.GuardarExentoVenta(entidadVenta, contexto);
            }
          
        }

        private static Boolean GuardarExentoVenta(this DatosIva datosIva, PribeBex.DataContext.Mivonex.EntitiesInv.Ventas entidadVenta, MivonexInvContext contexto)
        {

            // Outside a free trade zone a zero exempt amount creates no row; any exempt value
            // already stored for this tax is reset to zero.
            if (datosIva.MontoExento == 0m && !datosIva.EsNa)
            {
                foreach (var existente in entidadVenta.VentasImpuestos.Where(i => i.Exento != 0 && i.CodigoImpuesto == datosIva.CodigoImpuesto))
                {
                    existente.Exento = 0m;
                }
            }
            // The exempt row is looked up by the general rate's tax code. If it is missing, it is
            // created from the general rate, so RenglonGeneral.AlicuotaIVA must not be null
            // whenever this branch runs.
            if (datosIva.MontoExento != 0 || datosIva.EsNa)
            {
                var nuevo = false;
                var impuestoIva = entidadVenta.VentasImpuestos.FirstOrDefault(i => i.CodigoImpuesto == datosIva.RenglonGeneral.AlicuotaIVA.CodigoImpuesto);
                if (impuestoIva == null)
                {
                    impuestoIva = FactoryInv.NuevoVentas_Impuestos(entidadVenta.IdVenta, datosIva.RenglonGeneral.AlicuotaIVA);
                    nuevo = true;
                }
                if(datosIva.EsNa)
                {

                    // On free-trade-zone businesses, the exempt amount stored is the sum of every
                    // line's taxable base rather than MontoExento, so the whole sale is recorded
                    // as exempt while the rate lines themselves are written with zero base and
                    // tax.
                    impuestoIva.Exento = ((datosIva.RenglonGeneral?.BaseImponible ?? 0m) +
                                        (datosIva.RenglonReducida?.BaseImponible ?? 0m) +
                                        (datosIva.RenglonGeneralMasAdicional?.BaseImponible ?? 0m) +
                                        (datosIva.RenglonOperacionesElectronicas?.BaseImponible ?? 0m));
                }
                else
                {

                // Outside EsNa the stored value is MontoExento itself. For example, MontoExento
                // 500 stores Exento 500.
                impuestoIva.Exento = datosIva.MontoExento;
                }
                // Only a newly created row is added to the context. Changes to an existing row are
                // left to change tracking.
                if (nuevo)
                {
                    contexto.Set<VentasImpuestos>().Add(impuestoIva);
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Writes, adds or removes the sale tax row for one rate line, and a line with no rate is
        /// skipped.
        /// </summary>
        private static Boolean GuardarRenglonVenta(this DatosIvaRenglon renglon, PribeBex.DataContext.Mivonex.EntitiesInv.Ventas entidadVenta, MivonexInvContext contexto)
        {
            var nuevo = false;
            if (renglon.AlicuotaIVA == null) return true;
            // A rate marked EsNa is matched by the literal IdImpuesto "N/A" instead of its own
            // code.
            var lRenglonAlicuotaIvaCodigo = renglon.AlicuotaIVA.EsNa? "N/A": renglon.AlicuotaIVA.Codigo;
            var lRenglonAlicuotaIvaCodigoImp = renglon.AlicuotaIVA.CodigoImpuesto;
            var impuestoIva = entidadVenta.VentasImpuestos.FirstOrDefault(X => X.IdImpuesto == lRenglonAlicuotaIvaCodigo && X.CodigoImpuesto == lRenglonAlicuotaIvaCodigoImp);
            if (impuestoIva == null)
            {
                impuestoIva = FactoryInv.NuevoVentas_Impuestos(entidadVenta.IdVenta, renglon.AlicuotaIVA);
                nuevo = true;
            }

            // A row is kept only if the line has a non-zero base or non-zero units. For example,
            // base 0 with null units removes an existing row and discards a new one, so no empty
            // rows are stored.
            if (renglon.BaseImponible != 0 || (renglon.TotalUnidadesBase ?? 0) != 0)
            {
                // With EsNa, retention, base, tax and rate are all written as 0, while the tax
                // code, rate type and units are still written.
                impuestoIva.BaseRetencion = renglon.AlicuotaIVA.EsNa ? 0m : renglon.BaseRetencion;
                impuestoIva.AlicuotaRetencion = renglon.AlicuotaIVA.EsNa ? 0 : renglon.AlicuotaRetencion;               
                impuestoIva.MontoRetencion = renglon.AlicuotaIVA.EsNa ? 0 : renglon.MontoRetencion;
                impuestoIva.CodigoImpuesto = renglon.AlicuotaIVA.CodigoImpuesto;
                impuestoIva.BaseImponible = renglon.AlicuotaIVA.EsNa ? 0 : renglon.BaseImponible;
                impuestoIva.Impuesto = renglon.AlicuotaIVA.EsNa ? 0 : renglon.MontoImpuesto;
                impuestoIva.TipoAlicuota = (Int32)renglon.AlicuotaIVA.TipoTarifa;
                impuestoIva.BaseImponibleUnidades = renglon.TotalUnidadesBase;

                if (renglon.AlicuotaIVA.EsPorcentual) impuestoIva.Alicuota = renglon.AlicuotaIVA.EsNa ? 0 : renglon.AlicuotaIVA.Alicuota;
                else impuestoIva.Alicuota = renglon.AlicuotaIVA.EsNa ? 0 : renglon.AlicuotaIVA.ValorNominal;
                // A line without an exchange rate stores a factor of 1.
                impuestoIva.FactorDeCambio = renglon.TasaDeCambio?.Tasa ?? 1;

                if (nuevo)
                {
                    contexto.Add(impuestoIva);

                }
            }
            else
            {
                if (!nuevo)
                {
                    contexto.Remove(impuestoIva);
                }
            }
           
            return true;
        }

        /// <summary>
        /// Follows the same order as GuardarVenta, but for an inventory movement's tax rows.
        /// </summary>
        public static Boolean GuardarMi(this DatosIva datosIva, MovimientoInventarioA entidadMi, MivonexInvContext contexto)
        {
            if(datosIva.EsNa)
            {
                return datosIva.RenglonGeneral.GuardarRenglonMi(entidadMi, contexto) &&
                        datosIva.GuardarExentoMi(entidadMi, contexto);
            }
            else
            {
                return datosIva.RenglonGeneral.GuardarRenglonMi(entidadMi, contexto) &&
                        datosIva.RenglonReducida.GuardarRenglonMi(entidadMi, contexto) &&
                        datosIva.RenglonGeneralMasAdicional.GuardarRenglonMi(entidadMi, contexto) &&
                        datosIva.GuardarExentoMi(entidadMi, contexto);
            }
          
        }

        private static Boolean GuardarExentoMi(this DatosIva datosIva, MovimientoInventarioA entidadMi, MivonexInvContext contextoDb)
        {
            // As with sales, a movement with EsNa set writes the exempt row even when MontoExento
            // is zero, because the exempt amount then comes from the line bases.
            if (datosIva.MontoExento != 0m || datosIva.EsNa)
            {
                var nuevo = false;
                // Here the row is matched by datosIva.CodigoImpuesto. Unlike the sale path,
                // nothing resets a stored exempt value when MontoExento is 0 and EsNa is off, so
                // such a row keeps its value.
                var impuestoIva = entidadMi.MovimientoInventarioImpuestosA.FirstOrDefault(s => s.CodigoImpuesto == datosIva.CodigoImpuesto);
                if (impuestoIva == null)
                {
                    impuestoIva = FactoryInv.NuevoMovimientoInventarioImpuestosA(entidadMi.IdMovimientoInventario, datosIva.RenglonGeneral.AlicuotaIVA);
                    nuevo = true;
                }

                if (datosIva.EsNa)
                {

                    // Same rule as for sales: when EsNa is set, the exempt amount is rebuilt from
                    // all line bases and MontoExento is ignored.
                    impuestoIva.Exento = ((datosIva.RenglonGeneral?.BaseImponible ?? 0m) +
                                        (datosIva.RenglonReducida?.BaseImponible ?? 0m) +
                                        (datosIva.RenglonGeneralMasAdicional?.BaseImponible ?? 0m) +
                                        (datosIva.RenglonOperacionesElectronicas?.BaseImponible ?? 0m));
                }
                else
                {

                    // Outside EsNa, MontoExento is stored as given.
                    impuestoIva.Exento = datosIva.MontoExento;
                }
                if (nuevo)
                {
                    contextoDb.Set<MovimientoInventarioImpuestosA>().Add(impuestoIva);
                   
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Follows the same add, update or remove rule as GuardarRenglonVenta, including the "N/A"
        /// key for EsNa rates. It does not write retention fields or an exchange factor.
        /// </summary>
        private static Boolean GuardarRenglonMi(this DatosIvaRenglon renglon, MovimientoInventarioA entidadMi, MivonexInvContext contexto)
        {

            var nuevo = false;
            if (renglon.AlicuotaIVA == null) return true;
            var lRenglonAlicuotaIvaCodigo = renglon.AlicuotaIVA.EsNa ? "N/A" : renglon.AlicuotaIVA.Codigo;
            var lRenglonAlicuotaIvaCodigoImp = renglon.AlicuotaIVA.CodigoImpuesto;
            var impuestoIva = entidadMi.MovimientoInventarioImpuestosA.FirstOrDefault(X => X.IdImpuesto == lRenglonAlicuotaIvaCodigo && X.CodigoImpuesto == lRenglonAlicuotaIvaCodigoImp);
            if (impuestoIva == null)
            {
                impuestoIva = FactoryInv.NuevoMovimientoInventarioImpuestosA(entidadMi.IdMovimientoInventario, renglon.AlicuotaIVA);
                nuevo = true;
            }

            // The row is removed when both base and units are zero, and written otherwise.
            if (renglon.BaseImponible != 0 || (renglon.TotalUnidadesBase ?? 0) != 0)
            {
                
                impuestoIva.CodigoImpuesto = renglon.AlicuotaIVA.CodigoImpuesto;
                impuestoIva.BaseImponible = renglon.AlicuotaIVA.EsNa ? 0 : renglon.BaseImponible;
                impuestoIva.Impuesto = renglon.AlicuotaIVA.EsNa ? 0 : renglon.MontoImpuesto;
                impuestoIva.TipoAlicuota = (Int32)renglon.AlicuotaIVA.TipoTarifa;
                impuestoIva.BaseImponibleUnidades = renglon.TotalUnidadesBase;

                if (renglon.AlicuotaIVA.EsPorcentual) impuestoIva.Alicuota = renglon.AlicuotaIVA.EsNa ? 0 : renglon.AlicuotaIVA.Alicuota;
                else impuestoIva.Alicuota = renglon.AlicuotaIVA.EsNa ? 0 : renglon.AlicuotaIVA.ValorNominal;

                if (nuevo)
                {
                    contexto.Add(impuestoIva);
                   
                }
            }
            else
            {
                if (!nuevo)
                {
                    contexto.Remove(impuestoIva);
                }
            }
            return true;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is true when an IVAZL value with
        /// ValorLargo 1 exists or when any IDEX15 value exists, whatever its value. Matching rows
        /// are loaded only to be counted.
        /// </summary>
        public static Boolean IvaZonaLibre(this MivonexInvContext contextoDb)
        {
            return contextoDb.Valores.Where(a => a.IdVariable == "IVAZL" && a.ValorLargo== 1 || a.IdVariable == "IDEX15").ToList().Count!=0;
        }

        /// <summary>
        /// Every rate of the code is loaded, whether active or not. The free-zone check runs only
        /// for "IVA", so every other tax code gets EsNa false.
        /// </summary>
        private static Iva GetIva(this MivonexInvContext contextoDb, String codigoImpuesto)
        {
            var lista = new List<AlicuotaIva>();
            var esZonaLibre = codigoImpuesto == "IVA" && contextoDb.IvaZonaLibre();
            foreach (var impuesto in contextoDb.Impuestos.Where(i => i.CodigoImpuesto == codigoImpuesto).ToList())
            {
                 lista.Add(impuesto.GetAlicuotaImpuestoVentas(esZonaLibre));
            }
            return ProcesarLista(codigoImpuesto, esZonaLibre, lista);
        }

        /// <summary>
        /// Listado keeps all rates, including inactive ones. Each class slot takes the first active
        /// rate of that class, or null if none is active.
        /// </summary>
        private static Iva ProcesarLista(String codigoImpuesto, Boolean esNa,List<AlicuotaIva> lista)
        {
            var impuesto = new Iva(codigoImpuesto)
            {
                Listado = new ReadOnlyCollection<AlicuotaIva>(lista)
            };

            impuesto.AlicuotaGeneral = lista.FirstOrDefault(l => l.Activo && l.Clase == IvaClaseAlicuota.Normal);
            impuesto.AlicuotaReducida = lista.FirstOrDefault(l => l.Activo && l.Clase == IvaClaseAlicuota.Reducida);
            impuesto.AlicuotaGeneralMasAdicional = lista.FirstOrDefault(l => l.Activo && l.Clase == IvaClaseAlicuota.GeneralMasAdicional);
            impuesto.AlicuotaOperacionesElectronicas = lista.FirstOrDefault(l => l.Activo && l.Clase == IvaClaseAlicuota.IVAEspC);
            impuesto.AlicuotaOperacionesElectronicas2 = lista.FirstOrDefault(l => l.Activo && l.Clase == IvaClaseAlicuota.IVAEspR);
            impuesto.EsNa = esNa;
            // The acronym comes from the general rate with its dots removed, for example "I.V.A."
            // becomes "IVA". It is null when there is no active general rate.
            impuesto.Siglas = impuesto.AlicuotaGeneral?.Siglas?.Replace(".", "");
            // The tax counts as active when at least one of its rates is active.
            impuesto.Activo = lista.Any(l => l.Activo);
            return impuesto;
        }

        /// <summary>
        /// Returns the Iva built for tax code "IVA", the only code that checks free-zone
        /// configuration.
        /// </summary>
        public static Iva GetIvaPredeterminado(this MivonexInvContext contextoDb)
        {
            return contextoDb.GetIva("IVA");
        }

        /// <summary>
        /// Returns the Iva built for tax code "IMPOCONSUMO", with EsNa always false.
        /// </summary>
        public static Iva GetIncPredeterminado(this MivonexInvContext contextoDb)
        {
            return contextoDb.GetIva("IMPOCONSUMO");
        }

        /// <summary>
        /// Returns the Iva built for tax code "INCBP", with EsNa always false.
        /// </summary>
        public static Iva GetIncbpPredeterminado(this MivonexInvContext contextoDb)
        {
            return contextoDb.GetIva("INCBP");
        }
    }
}
