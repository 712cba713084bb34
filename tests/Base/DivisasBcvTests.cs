using Backend.Tests.Modelos;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Dinero;
using PribeBex.Feeds.Divisas;

namespace Backend.Tests.Base;

/// <summary>
/// Lectura de la tasa oficial del dólar desde la página del BCV (el stand-in stubs/Bcv) y su aplicación a las monedas.
/// </summary>
public class DivisasBcvTests
{
    private static async Task<List<RenglonMercadoDivisa>?> ObtenerDe(params string[] ajustes)
    {
        using var pagina = await StandIn.Arrancar("Bcv", ajustes);
        string original = ValoresDivisas.UrlBcv;
        try
        {
            ValoresDivisas.UrlBcv = pagina.Url.ToString();
            return await new ValoresDivisas().Obtener();
        }
        finally
        {
            ValoresDivisas.UrlBcv = original;
        }
    }

    [Fact]
    public async Task Lee_la_tasa_del_dolar_redondeada_a_cuatro_decimales_con_su_fecha_y_la_aplica_al_dolar()
    {
        var feed = await ObtenerDe("--Bcv:Tasas:dolar=41.23456789", "--Bcv:Fecha=2024-05-10T00:00:00-04:00");

        var renglon = Assert.Single(feed!);
        Assert.Equal("USD", renglon.Tasa.Divisa!.CodigoMoneda);
        Assert.Equal(41.2346m, renglon.Tasa.Tasa);
        Assert.Equal(DateTime.Parse("2024-05-10T00:00:00-04:00"), renglon.Fecha);
        Assert.Equal(("BCV", "DEF", true), (renglon.Fuente.Codigo, renglon.Mercado.Codigo, renglon.Mercado.EsOficial));

        // En una transacción que no se confirma: el dólar de la semilla queda como estaba para las demás pruebas.
        await using var sec = BaseDatosPrueba.Seguridad();
        await using var transaccion = await sec.Database.BeginTransactionAsync();
        Assert.True(MonedaFactory.ActualizarMonedasFeed(sec, feed!));
        var dolar = await sec.Monedas.AsNoTracking().SingleAsync(m => m.IdMoneda == "USD");
        Assert.Equal((41.2346m, renglon.Fecha), (dolar.FactorConversion, dolar.FactorConversionMercadoFecha));
    }

    [Fact]
    public async Task Sin_fecha_o_sin_tasa_devuelve_null()
    {
        Assert.Null(await ObtenerDe("--Bcv:Fecha="));
        Assert.Null(await ObtenerDe("--Bcv:Tasas:dolar="));
    }
}
