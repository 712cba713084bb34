/*
 * Applies a list of currency-feed rows to the Monedas table. For each row from an official market
 * that has a rate, the currency with the same code gets that rate and the feed date. Its
 * alternative and market factors get the same rate unless a Valores row with IdVariable IDEX50
 * exists. When the first company's IdPais passes Paises.EsVenezolano, it also creates or updates
 * an official history row in TasasDeCambio. All edits are written by one SaveChanges at the end.
 * The method returns true after a completed pass, and false for a null feed or after a logged
 * exception.
 */
using PribeBex.Base.Log;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Tipos;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Feeds.Divisas;

using System;
using System.Collections.Generic;
using System.Linq;

namespace PribeBex.Base.Modelos.Mivonex.BO.Dinero
{
    public static class MonedaFactory
    {
        /// <summary>
        /// Market code used both to look up and to create the history rows below.
        /// </summary>
        private const string Oficial = "OFC";

        /// <summary>
        /// En caso de que traten de cargar sin tasa correspondiente se mantiene la original
        /// </summary>
        /// <param name="context"></param>
        /// <param name="feed"></param>
        /// <returns></returns>
        public static bool ActualizarMonedasFeed(MivonexSecurityContext context, List<RenglonMercadoDivisa> feed)
        {
            // Set once any feed row matches a currency, so a feed with no matches never calls
            // SaveChanges.
            var changes = false;

            // Read once before the loop. When the IDEX50 row exists, only FactorConversion and the
            // feed date change, and the other three factors keep their values.
            var hayUnicoFactor = context.Valores.Any(v => v.IdVariable == "IDEX50");

            if (feed is not null)
            {
                try
                {
                    foreach (var elem in feed)
                    {

                        // Rows from non-official markets or without a rate value are skipped, so
                        // those currencies keep their previous factors.
                        if (elem.Mercado?.EsOficial == true && elem.Tasa?.Tasa != null)
                        {
                            // SingleOrDefault throws if two currencies share the code. The
                            // exception lands in the catch, and the method returns false with
                            // nothing saved.
                            var moneda = context.Monedas.Where(m => m.IdMoneda == elem.Tasa.Divisa.CodigoMoneda).SingleOrDefault();

                            if (moneda is not null)
                            {
                                changes = true;

                                // Example: a USD row with rate 36.5 sets FactorConversion to 36.5.
                                // Without IDEX50, it also sets the alternative and both market
                                // factors to 36.5.
                                moneda.FactorConversionMercadoFecha = elem.Fecha;
                                moneda.FactorConversion = elem.Tasa.Tasa.Value;

                                if (!hayUnicoFactor)
                                {
                                    moneda.FactorConversionAlternativo = elem.Tasa.Tasa.Value;
                                    moneda.FactorConversionMercadoActual = elem.Tasa.Tasa.Value;
                                    moneda.FactorConversionMercadoActual2 = elem.Tasa.Tasa.Value;
                                }
                                // Queried again for every matching row. With no companies the
                                // country is null.
                                string? paisCompania = context.Companias.FirstOrDefault()?.IdPais;

                                if (Paises.EsVenezolano(paisCompania))
                                {
                                    // At most one official history row per date and foreign currency is
                                    // expected. A second feed row for the same date and currency updates the existing row.
                                    var factorTasaCambioHistorico = context.TasasDeCambio.FirstOrDefault(t => t.IdPais == Paises.Venezuela && t.IdMercado == Oficial && t.Fecha == elem.Fecha && t.MonedaExtranjera == elem.Tasa.Divisa.CodigoMoneda);

                                    // Tracks whether the row came from the lookup or was built
                                    // here, so only new rows are added to the context.
                                    var nuevoRegistro = false;
                                    if (factorTasaCambioHistorico == null)
                                    {
                                        nuevoRegistro = true;

                                        // New history rows take VES as local currency, DEF as
                                        // creator and the current date from FechaDb.
                                        factorTasaCambioHistorico = new TasasDeCambio
                                        {
                                            CreadoFecha = FechaDb.FechaActual(context),
                                            CreadoPor = "DEF",
                                            MonedaLocal = "VES",
                                            MonedaExtranjera = elem.Tasa.Divisa.CodigoMoneda,
                                            IdPais = Paises.Venezuela,
                                            IdMercado = Oficial,
                                            Fecha = elem.Fecha
                                        };
                                    }

                                    // Factor is set in both cases, so an existing row for that
                                    // date is overwritten with the feed's rate.
                                    factorTasaCambioHistorico.Factor = elem.Tasa.Tasa.Value;

                                    if (nuevoRegistro)
                                    {
                                        context.Add(factorTasaCambioHistorico);
                                    }
                                }

                            }



                        }
                    }

                    if (changes)
                    {
                        // A single save covers every currency and history edit made in the loop.
                        context.SaveChanges();
                    }


                    // Also returned when no row matched and nothing was saved.
                    return true;
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown. Currencies edited before the failure stay
                    // modified in the context but are not saved by this call.
                    LogHandler.LogError("Error al actualizar divisas", ex);

                    //Para casos inesperados de este tipo de operación nos interesa seguir coservando la divisa
                    //base en ese caso, para las divisas que no sean las por defecto y falle la carga.

                }
            }

            // Reached for a null feed or after a caught exception.
            return false;
        }

    }
}
