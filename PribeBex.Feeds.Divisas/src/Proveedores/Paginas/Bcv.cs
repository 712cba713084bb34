/*
 * Loads the page at ValoresDivisas.UrlBcv with HtmlAgilityPack and reads the publication date from
 * a span's content attribute. It then takes the first parseable number among the strong elements
 * under the element whose id contains "dolar". The result is a one-row list with that number as
 * the official USD rate. Any exception is logged, and a missing date or number gives null.
 */
using PribeBex.Base.Log;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Feeds.Divisas;
using PribeBex.Prime.Models;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace PribeBex.Feeds.Divisas.Proveedores.Paginas;


class Bcv
{
    /// <summary>
    /// This one instance is shared by the row this object returns.
    /// </summary>
    public FuenteMercadoDivisa Fuente { get; } = new FuenteMercadoDivisa { Codigo = "BCV", Descripcion = "Banco Central de Venezuela" };
    public async Task<List<RenglonMercadoDivisa>> Obtener()
    {
        String url = ValoresDivisas.UrlBcv;
        HtmlWeb web = new HtmlWeb();

        try
        {
            var page = web.Load(url);
            // es-VE uses a comma as the decimal separator, so "36,1234" parses as 36.1234.
            CultureInfo culture = new CultureInfo("es-ve");
            RenglonMercadoDivisa renglon = null;
            var strfechatasa = page.DocumentNode.SelectSingleNode("//span[contains(@class, 'date-display-single')]").Attributes.FirstOrDefault(s => s.Name == "content")?.Value;
            // The date is parsed with the current culture, not the es-VE culture used for the
            // rate.
            if (strfechatasa != null && DateTime.TryParse(strfechatasa, out var fechatasa))
            {
                var divdata = page.DocumentNode.SelectSingleNode("//div[contains(@id, 'dolar')]")?.Descendants("strong");
                foreach (var node in divdata)
                {
                    // The first strong element that parses wins, and the return below stops the
                    // loop.
                    if (Decimal.TryParse(node.InnerText, culture, out var tasacambio))
                    {
                        var mid = MonedaModel.GetMonedaModel("USD");
                        renglon = new RenglonMercadoDivisa
                        {
                            Fuente = this.Fuente,
                            Fecha = fechatasa,
                            Mercado = ValoresDivisas.MercadoDivisaOficial(),
                            Tasa = new TasaDeCambio
                            {
                                Divisa = new Divisa { CodigoMoneda = "USD", Simbolo = mid.Simbolo },
                                Tasa = decimal.Round(tasacambio, 4)
                            }
                        };

                        return new List<RenglonMercadoDivisa>(1) { renglon };
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogHandler.LogError("Error al abrir pagina BCV", ex);
        }

        // Callers get null rather than an empty list when no rate was read.
        return null;
    }
}
