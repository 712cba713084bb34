
/*
 * Holds delivery data for a restaurant order: the courier, the requested delivery time, the
 * payment method the customer gave, and commissions for the courier and the business. When the
 * constructor gets a valid exchange rate, it divides the commissions by that rate and sets
 * ComisionesEnMonedaExtranjera. The effective-commission methods then multiply back by whatever
 * rate is passed in at read time. Both effective commissions are zero when no courier code is set.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using System;
using System.Collections.Generic;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant
{
    public class Transporte
    {
        public string MedioDePagoIndicadoPorCliente { get; set; }

        public bool IncluirEnVenta { get; set; }

        public Empleado Transportista { get; set; }

        /// <summary>
        /// Null when there is no courier.
        /// </summary>
        public string CodigoTransportista => Transportista?.Codigo;

        public decimal? ComisionTransportista { get; set; }

        public decimal? ComisionEmpresa { get; set; }

        public DateTime? FechaEntregaSolicitada { get; set; }

        /// <summary>
        /// A courier object with a blank code counts as no transport.
        /// </summary>
        public bool TieneTransporte => !string.IsNullOrWhiteSpace(Transportista?.Codigo);

        public decimal ComisionEfectivaTransportista(TasaDeCambio tasa) =>
            ComisionEfectiva(
                tasa,
                ComisionTransportista.GetValueOrDefault(),
                TieneTransporte,
                ComisionesEnMonedaExtranjera);

        public bool ComisionesEnMonedaExtranjera { get; set; }

        /// <summary>
        /// For example, 100 at rate 20 is stored as 5 and read back as 5 × 20 = 100 with the same
        /// rate, or 5 × 25 = 125 with a later rate of 25. If the flag is set but no valid rate is
        /// given, the stored foreign amount is returned unconverted; a null commission reaches here
        /// as 0.
        /// </summary>
        private static decimal ComisionEfectiva(TasaDeCambio tasa, decimal valor, bool tieneTransporte, bool comisionesEnMonedaExtranjera)
        {
            if (!tieneTransporte)
            {
                return 0;
            }

            if (comisionesEnMonedaExtranjera && tasa?.Valido == true)
            {
                return valor * tasa.Tasa.Value;
            }

            return valor;
        }

        public decimal ComisionEfectivaEmpresa(TasaDeCambio tasa) =>
            ComisionEfectiva(
                tasa,
                ComisionEmpresa.GetValueOrDefault(),
                TieneTransporte,
                ComisionesEnMonedaExtranjera);

        public Transporte()
        { }

        public Transporte(
            string codigoTransportista,
            string nombreTransportista,
            TasaDeCambio tasa,
            decimal comisionTransportista,
            decimal comisionEmpresa,
            DateTime? fechaEntregaSolicitada,
            string medioDePago)
        {
            Transportista = new Empleado
            {
                Codigo = codigoTransportista,
                Nombre = nombreTransportista
            };
            // Conversion happens only with a valid rate; otherwise the amounts are stored as given
            // and the flag stays false.
            if (tasa?.Valido == true)
            {
                ComisionTransportista = comisionTransportista / tasa.Tasa.Value;
                ComisionEmpresa = comisionEmpresa / tasa.Tasa.Value;
                ComisionesEnMonedaExtranjera = true;
            }
            else
            {
                ComisionTransportista = comisionTransportista;
                ComisionEmpresa = comisionEmpresa;
            }

            FechaEntregaSolicitada = fechaEntregaSolicitada;
            MedioDePagoIndicadoPorCliente = medioDePago;
        }

        public bool RevisadoPorUsuario { get; set; }
    }
}
