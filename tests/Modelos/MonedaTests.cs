/*
 * Tests loading a currency from the security database. The company's own currency takes its symbol
 * and official factor from the currency table. A foreign currency takes its rates from that table,
 * or from the site's row in MonedasCompaniasSede when the company is created with its own rate.
 * Unknown currency codes load nothing.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Dinero;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace Backend.Tests.Modelos;

/// <summary>
/// Moneda: la local de la compañía y una extranjera, con la tasa global o la propia de la sede.
/// </summary>
public class MonedaTests
{
    [Fact]
    public async Task Moneda_local_toma_simbolo_y_factores_de_la_tabla_de_monedas()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        var codigo = await BaseDatosPrueba.CrearMonedaAsync(sec, 1m, 1m, 1m, 1m);

        var moneda = new Moneda();
        Assert.True(await moneda.ProcesoContexto_Cargar(sec, codigo, null));

        // The expected symbol is "$" followed by characters 1 and 2 of the generated code.
        Assert.Equal((codigo, "$" + codigo[1..3]), (moneda.CodigoMoneda, moneda.Simbolo));
        Assert.Equal(1m, moneda.FactorOficial);
        // An unknown code makes ProcesoContexto_Cargar return false.
        Assert.False(await new Moneda().ProcesoContexto_Cargar(sec, "ZZZZZZ", null));
    }

    [Fact]
    public async Task Moneda_extranjera_usa_la_tasa_propia_de_la_sede_si_la_tiene()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        var dolar = await BaseDatosPrueba.CrearMonedaAsync(sec, oficial: 36.5m, pvp: 37m, pagos: 38m, pagosExt: 39m);
        var global = await BaseDatosPrueba.CrearCompaniaAsync(sec);
        var propia = await BaseDatosPrueba.CrearCompaniaAsync(sec, tasaPropia: true);
        sec.MonedasCompaniasSede.Add(new MonedasCompaniasSede
        {
            IdMoneda = dolar, IdCompania = propia.CodigoCompania, IdSedeCompania = propia.CodigoSede,
            FactorConversion = 40m, FactorConversionAlternativo = 41m, FactorConversionMercadoActual = 42m, FactorConversionMercadoActual2 = 43m
        });
        await sec.SaveChangesAsync();

        var usdGlobal = await Moneda.ObtenerMonedaExtranjera(sec, global, dolar);
        // Without its own rate the site gets the global values: 36.5 official and 37 for price
        // calculation.
        Assert.Equal((36.5m, 37m), (usdGlobal!.FactorOficial, usdGlobal.TasaCalculoPvp().Tasa));
        Assert.Equal((38m, 39m), (usdGlobal.TasaPagos().Tasa, usdGlobal.TasaPagos(true).Tasa));

        var usdPropia = await Moneda.ObtenerMonedaExtranjera(sec, propia, dolar);
        // With its own rate, each of the four factors comes from the site row instead (40 to 43).
        // TasaPagos() uses the third one, so 100 units come to 100 × 42 = 4200.
        Assert.Equal((40m, 41m, 42m, 43m), (usdPropia!.FactorOficial, usdPropia.FactorCalculoPVP, usdPropia.FactorPagosPreciosLocal, usdPropia.FactorPagosPreciosMonedaExt));
        Assert.Equal(dolar, usdPropia.TasaPagos().Divisa!.CodigoMoneda);

        // 100 en la moneda extranjera a la tasa de pagos de la sede.
        Assert.Equal(4200m, 100m * usdPropia.TasaPagos().Tasa);
        // An unknown currency code gives null instead of a Moneda.
        Assert.Null(await Moneda.ObtenerMonedaExtranjera(sec, global, "ZZZZZZ"));
    }
}
