/*
 * Links a payment method, company and site to a payment-tax rate through IdImpuestoPago and
 * IdTarifa, and exposes the site and rate records as navigation properties.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class FormasDePagoImpuestos
    {
        public string IdFormaDePago { get; set; }
        public string IdCompania { get; set; }
        public string IdSedeCompania { get; set; }
        public string IdImpuestoPago { get; set; }
        public int IdTarifa { get; set; }

        public virtual CompaniasSede CompaniasSede { get; set; }
        public virtual ImpuestosPagosTarifas ImpuestosPagosTarifas { get; set; }
    }
}
