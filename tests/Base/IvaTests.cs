/*
 * Checks IVA rates that are either a percentage or a fixed value per unit. MasImpuesto and
 * QuitarImpuesto undo each other, even when a fixed-value rate is added. The data from GetDatosIva
 * sends each loaded amount to the right class of rate.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;

namespace Backend.Tests.Base;

/// <summary>
/// Alícuotas porcentuales y de valor fijo, y el reparto de montos por clase de alícuota.
/// </summary>
public class IvaTests
{
    private static readonly AlicuotaIva General = new() { Alicuota = 0.16m, Clase = IvaClaseAlicuota.General, Activo = true };
    private static readonly AlicuotaIva Reducida = new() { Alicuota = 0.08m, Clase = IvaClaseAlicuota.Reducida, Activo = true };
    private static readonly AlicuotaIva Bolsas = new() { TipoTarifa = TipoTarifaImpuesto.ValorFijo, ValorNominal = 2m };

    [Fact]
    public void Mas_y_quitar_impuesto_son_inversos_con_alicuotas_adicionales()
    {
        Assert.Equal(116m, General.MasImpuesto(false, 100m));
        // When the first argument is true, the amount comes back unchanged: 100 in gives 100 out.
        Assert.Equal(100m, General.MasImpuesto(true, 100m));
        Assert.Equal(100m, General.QuitarImpuesto(false, 116m));

        // 16% de 100 más 3 unidades de un impuesto fijo de 2.
        Assert.Equal(122m, General.MasImpuesto(false, 100m, 3m, alicuotaIncbp: Bolsas));
        // The inverse works as 122 − 3 × 2 = 116, then 116 / 1.16 = 100.
        Assert.Equal(100m, General.QuitarImpuesto(false, 122m, 3m, alicuotaIncbp: Bolsas));
    }

    [Fact]
    public void Datos_iva_reparten_el_monto_segun_la_clase_y_el_tipo_de_alicuota()
    {
        var iva = new Iva { AlicuotaGeneral = General, AlicuotaReducida = Reducida, AlicuotaGeneralMasAdicional = Bolsas };
        var datos = iva.GetDatosIva();

        // The tax is 50 × 0.08 = 4, and only the reduced row is active.
        datos.CargarMontoUnico(50m, 1m, false, IvaClaseAlicuota.Reducida);
        Assert.Equal(4m, datos.TotalImpuesto);
        Assert.Same(datos.RenglonReducida, datos.UnicoRenglonActivo());

        // This load replaces the previous one rather than adding to it. The fixed rate gives 3
        // units × 2 = 6, whatever the amount of 50.
        datos.CargarMontoUnico(50m, 3m, false, IvaClaseAlicuota.GeneralMasAdicional);
        Assert.Equal(6m, datos.TotalImpuesto);

        datos.CargarMontoUnico(50m, 1m, true, IvaClaseAlicuota.General);
        // An exempt load moves the whole 50 to MontoExento and leaves the tax at 0.
        Assert.Equal((50m, 0m), (datos.MontoExento, datos.TotalImpuesto));

        Assert.Null(iva.Alicuota(IvaClaseAlicuota.Ninguna));
        // Iva returns no rate for Ninguna, but the IVA data falls back to the general rate.
        Assert.Same(General, datos.AlicuotaDesdeClase(IvaClaseAlicuota.Ninguna));
    }
}
