using PribeBex.Feeds.Divisas;

namespace Backend.Tests.Base;

/// <summary>
/// J35: lectura de la tasa oficial del dólar desde la página del BCV (aquí una página local).
/// </summary>
public class DivisasBcvTests
{
    private const string Pagina = """
        <html><body>
          <span class="date-display-single" content="2024-05-10T00:00:00-04:00">Viernes, 10 Mayo 2024</span>
          <div id="euro"><strong> 39,80000000 </strong></div>
          <div id="dolar"><span>USD</span><strong> 36,51234567 </strong></div>
        </body></html>
        """;

    private static async Task<List<RenglonMercadoDivisa>?> ObtenerDe(string html)
    {
        using var servidor = new ServidorHttpPrueba((_, _) => (200, html));
        string original = ValoresDivisas.UrlBcv;
        try
        {
            ValoresDivisas.UrlBcv = servidor.Url.ToString();
            return await new ValoresDivisas().Obtener();
        }
        finally
        {
            ValoresDivisas.UrlBcv = original;
        }
    }

    [Fact]
    public async Task Lee_la_tasa_del_dolar_redondeada_a_cuatro_decimales_con_su_fecha()
    {
        var renglon = Assert.Single((await ObtenerDe(Pagina))!);

        Assert.Equal("USD", renglon.Tasa.Divisa!.CodigoMoneda);
        Assert.Equal(36.5123m, renglon.Tasa.Tasa);
        Assert.Equal(DateTime.Parse("2024-05-10T00:00:00-04:00"), renglon.Fecha);
        Assert.Equal(("BCV", "DEF", true), (renglon.Fuente.Codigo, renglon.Mercado.Codigo, renglon.Mercado.EsOficial));
    }

    [Fact]
    public async Task Sin_fecha_o_sin_tasa_devuelve_null()
    {
        Assert.Null(await ObtenerDe(Pagina.Replace("date-display-single", "otra-clase")));
        Assert.Null(await ObtenerDe(Pagina.Replace("id=\"dolar\"", "id=\"yuan\"")));
    }
}
