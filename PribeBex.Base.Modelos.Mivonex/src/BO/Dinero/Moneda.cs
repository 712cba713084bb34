using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;

using Microsoft.EntityFrameworkCore;

using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PribeBex.Base.Modelos.Mivonex.BO.Dinero
{
    /// <summary>
    /// Estructura de campos para manejo de su
    /// monedas y divisas operacional y de desempeño en un sistema integrado internacional 
    /// </summary>
    public class Moneda : PribeBex.Base.Modelos.BO.Dinero.Moneda
    {
        /// <summary>
        /// Carga Parámetros de Negocio usuales del BackEnd
        /// </summary>
        /// <param name="contextoDb"></param>
        /// <param name="codigoMoneda"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<Boolean> ProcesoContexto_Cargar(MivonexSecurityContext contextoDb,
                                                       
                                                       string codigoMoneda,
                                                       Compania? compania,
                                                           CancellationToken cancellationToken = default)
        {
            // Reset first, so a failed load never keeps an earlier success.
            this.CargadoOk = false;
            // The flag only checks that the variable row exists; its value is not read.
            this.BaseDeDatosEsEnMonedaExtranjera = await contextoDb.Valores.AsNoTracking().AnyAsync(x => x.IdVariable == "IDEX69", cancellationToken);

            // Companies with their own exchange rate read factors from their company and site
            // record. If that record is missing, loading falls back to the global currency table
            // below.
            if (compania?.TieneTasaDeCambioPropia == true)
            {
                var registroMonedaCompania = await contextoDb.MonedasCompaniasSede.AsNoTracking().Include(m => m.IdMonedaNavigation).FirstOrDefaultAsync(x => x.IdCompania == compania.CodigoCompania && x.IdSedeCompania == compania.CodigoSede && x.IdMoneda == codigoMoneda, cancellationToken);

                if (registroMonedaCompania is not null)
                {
                    this.Simbolo = registroMonedaCompania.IdMonedaNavigation.Simbolo;
                    this.CodigoMoneda = registroMonedaCompania.IdMoneda;
                    // The four factors are copied one to one from the record. The global branch
                    // and the Inv loader must map them in the same order.
                    this.FactorOficial = registroMonedaCompania.FactorConversion;
                    this.FactorCalculoPVP = registroMonedaCompania.FactorConversionAlternativo;
                    this.FactorPagosPreciosLocal = registroMonedaCompania.FactorConversionMercadoActual;
                    this.FactorPagosPreciosMonedaExt = registroMonedaCompania.FactorConversionMercadoActual2;
                    this.CargadoOk = true;
                    // Returns early, so the global table never overwrites company factors.
                    return this.CargadoOk;

                }

            }
            var registroMoneda = await contextoDb.Monedas.AsNoTracking().FirstOrDefaultAsync(x => x.IdMoneda == codigoMoneda, cancellationToken);

            if (registroMoneda is not null)
            {
                this.Simbolo = registroMoneda.Simbolo;
                this.CodigoMoneda = registroMoneda.IdMoneda;
                this.FactorOficial = registroMoneda.FactorConversion;
                this.FactorCalculoPVP = registroMoneda.FactorConversionAlternativo;
                this.FactorPagosPreciosLocal = registroMoneda.FactorConversionMercadoActual;
                this.FactorPagosPreciosMonedaExt = registroMoneda.FactorConversionMercadoActual2;
                this.CargadoOk = true;
            }


            // False when neither the company record nor the global currency exists.
            return this.CargadoOk;
        }

        /// <summary>
        /// Carga Parámetros de Negocio usuales del BackEnd
        /// </summary>
        /// <param name="registroMoneda"></param>
        /// <returns></returns>
        public bool ProcesoContexto_CargarDesdeRegistroMonedaInv(PribeBex.DataContext.Mivonex.EntitiesInv.Monedas registroMoneda)
        {


            // A null record leaves CargadoOk unchanged, so the result reflects any earlier load.
            if (registroMoneda is not null)
            {
                this.Simbolo = registroMoneda.Simbolo;
                this.CodigoMoneda = registroMoneda.IdMoneda;
                this.FactorOficial = registroMoneda.FactorConversion;
                this.FactorCalculoPVP = registroMoneda.FactorConversionAlternativo;
                this.FactorPagosPreciosLocal = registroMoneda.FactorConversionMercadoActual;
                this.FactorPagosPreciosMonedaExt = registroMoneda.FactorConversionMercadoActual2;
                this.CargadoOk = true;
            }


            return this.CargadoOk;
        }


        /// <summary>
        /// Tasa de esta moneda con el factor de cálculo de precios de venta.
        /// </summary>
        public TasaDeCambio TasaCalculoPvp() => TasaDeCambio.NuevaTasaDeCambio(FactorCalculoPVP, CodigoMoneda);

        /// <summary>
        /// Tasa de esta moneda para pagos: con el factor de precios en moneda extranjera si el precio está guardado
        /// en esa moneda, si no con el de precios en moneda local.
        /// </summary>
        public TasaDeCambio TasaPagos(bool precioEnMonedaExtranjera = false)
            => TasaDeCambio.NuevaTasaDeCambio(precioEnMonedaExtranjera ? FactorPagosPreciosMonedaExt : FactorPagosPreciosLocal, CodigoMoneda);

        public string TextoExpresadoEn()
        {
            return $"{string.Format(Texto.ExpresadoEn, this.Simbolo)}";
        }

        /// <summary>
        /// Metodo que carga la moneda extranjera indicada desde el sistema
        /// </summary>
        /// <param name="contextoMivonex"></param>
        /// <returns></returns>
        public static async Task<Moneda?> ObtenerMonedaExtranjera(MivonexSecurityContext contextoMivonex, Compania? compania, string codigoMoneda = "USD", CancellationToken cancellationToken = default)
        {
            // A fresh instance, so a failed load returns null rather than a half-filled currency.
            var nuevaMoneda = new Moneda();
            if (await nuevaMoneda.ProcesoContexto_Cargar(contextoMivonex, codigoMoneda, compania, cancellationToken))
            {
                return nuevaMoneda;
            }
            return null;
        }

        /// <summary>
        /// La moneda local de la instancia (la marcada MonedaLocal en la tabla de monedas); null si no hay una.
        /// </summary>
        public static async Task<Moneda?> ObtenerMonedaDefecto(MivonexSecurityContext contextoMivonex, CancellationToken cancellationToken = default)
        {
            var codigoMoneda = await contextoMivonex.Monedas.AsNoTracking().Where(m => m.MonedaLocal == 1).OrderBy(m => m.IdMoneda).Select(m => m.IdMoneda).FirstOrDefaultAsync(cancellationToken);
            return codigoMoneda is null ? null : await ObtenerMonedaExtranjera(contextoMivonex, null, codigoMoneda, cancellationToken);
        }
    }
}
