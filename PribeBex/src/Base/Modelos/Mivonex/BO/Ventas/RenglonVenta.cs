/*
 * A sale line with prices with and without tax, an exchange rate and a display configuration
 * shared with its account. PrecioHablador gives the numeric display price. ActualizarPrecioMostrar
 * stores the formatted text in PrecioMostrar. That text is refreshed only when a different
 * configuration instance is assigned, so prices and rate should be set before the configuration.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas;

public partial class RenglonVenta : RenglonMovimientoInventario
{
    [ObservableProperty] protected decimal? _precioMasImpuesto;
    [ObservableProperty] protected decimal? _precioSinImpuesto;

    public TasaDeCambio TasaDeCambio { get; set; }

    public decimal? PrecioHablador
    {
        get
        {
            // MostrarSinImpuesto chooses between the price without tax and the price with tax.
            decimal? precioSinConversion = ConfiguracionHablador.MostrarSinImpuesto ? PrecioSinImpuesto : PrecioMasImpuesto;

            // Converts only when the rate is valid and its currency differs from the transaction
            // currency. For example, a price of 100 with a rate of 4 gives 25.
            if (precioSinConversion.HasValue && ConfiguracionHablador.PreferirMostrarMonedaExtranjera &&
                TasaDeCambio?.Valido == true && TasaDeCambio.Divisa.CodigoMoneda != CodigoMonedaTransaccion)
            {
                return precioSinConversion.Value / TasaDeCambio.Tasa!.Value;
            }

            return precioSinConversion;
        }
    }

    protected ConfiguracionHablador? _configuracionHablador;

    public ConfiguracionHablador ConfiguracionHablador
    {
        set
        {
            // Recalculates only when SetProperty reports a change.
            if (SetProperty(ref _configuracionHablador, value))
            {
                ActualizarPrecioMostrar(this);
            }
        }
        get => _configuracionHablador ??= new ConfiguracionHablador();
    }

    public static void ActualizarPrecioMostrar(RenglonVenta renglonVenta)
    {
        decimal? precioSinConversion = renglonVenta.ConfiguracionHablador.MostrarSinImpuesto
            ? renglonVenta.PrecioSinImpuesto
            : renglonVenta.PrecioMasImpuesto;

        // When the rate's currency equals the transaction currency, the price is not divided but
        // is still formatted with that currency. Without a valid rate, the N2 format turns a null
        // price into an empty string.
        if (renglonVenta.ConfiguracionHablador.PreferirMostrarMonedaExtranjera &&
            renglonVenta.TasaDeCambio?.Valido == true)
        {
            decimal? precio = renglonVenta.CodigoMonedaTransaccion!= renglonVenta.TasaDeCambio.Divisa.CodigoMoneda 
                ? precioSinConversion / renglonVenta.TasaDeCambio.Tasa!.Value
                : precioSinConversion;

            renglonVenta.PrecioMostrar = renglonVenta.TasaDeCambio.Divisa.MontoFormateado(precio);
        }
        else
        {
            renglonVenta.PrecioMostrar = string.Format("{0:N2}", precioSinConversion);
        }
    }

    [ObservableProperty] private string _precioMostrar;
}
