namespace PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;

/// <summary>
/// Montos por moneda y medio de pago con que se cierra una caja.
/// </summary>
public class MontoMonedaMedioPagoCierreCaja
{
    /// <summary>
    /// Monto de un cierre en una moneda y forma de pago, con el cambio y el redondeo que se le aplicaron.
    /// </summary>
    public class MontoMonedaPolitica
    {
        public decimal Monto { get; set; }

        public string? FormaDePago { get; set; }

        public int TipoMonedaSistema { get; set; }

        public string? CodigoMoneda { get; set; }

        public decimal? ValorCambio { get; set; }

        public string? CodigoEquivalenciaRedondeo { get; set; }

        /// <summary>
        /// El movimiento de caja del cierre al que pertenece.
        /// </summary>
        public int CodigoCierre { get; set; }

        public string? DescripcionCierre { get; set; }

        public bool EsDiferenciaSistema { get; set; }
    }
}
