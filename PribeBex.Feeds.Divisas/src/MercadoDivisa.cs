/*
 * Describes exchange-rate rows, each made of a market, a source, a rate and a date. ValoresDivisas
 * holds the configurable page address that the scraper reads. It also builds the official market
 * and hands retrieval to Bcv, whose list can come back null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PribeBex.Base.Log;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Feeds.Divisas.Proveedores.Paginas;
using HtmlAgilityPack;

namespace PribeBex.Feeds.Divisas
{
    public class MercadoDivisa
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public bool EsOficial { get; set; }
    }

    public class FuenteMercadoDivisa
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }

    public class RenglonMercadoDivisa
    {
        public MercadoDivisa Mercado { get; set; }
        public FuenteMercadoDivisa Fuente { get; set; }
        public TasaDeCambio Tasa { get; set; }
        public DateTime Fecha { get; set; }

        /// <summary>
        /// The null-conditional chain prints blank pieces instead of throwing when Tasa, Divisa or
        /// Mercado are missing, giving for example "USD 36.5 (DEF)".
        /// </summary>
        public override string ToString()
        {
            return $"{Tasa?.Divisa?.CodigoMoneda} {Tasa?.Tasa} ({Mercado?.Codigo})";
        }
    }

    public class ValoresDivisas
    {
        /// <summary>
        /// Página del BCV de la que se lee la tasa oficial; se puede cambiar por configuración.
        /// </summary>
        public static string UrlBcv { get; set; } = "https://bcv.org.ve/";

        /// <summary>
        /// A new instance is built on each call, so a caller that changes one row's market leaves
        /// other rows unaffected.
        /// </summary>
        public static MercadoDivisa MercadoDivisaOficial()
        {
            return new MercadoDivisa
            {
                Codigo = "DEF",
                Descripcion = "Oficial",
                EsOficial = true
            };
        }

        /// <summary>
        /// A fresh Bcv is created per call, so nothing is cached between calls.
        /// </summary>
        public async Task<List<RenglonMercadoDivisa>> Obtener()
        {
            Bcv bcv = new Bcv();
            return await bcv.Obtener();
        }
    }
}
