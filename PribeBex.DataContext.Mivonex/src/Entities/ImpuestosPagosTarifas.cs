/*
 * Defines one rate of a payment tax, with IdTarifa beside the tax id, plus names and a rate. It
 * lists the payment method and payment rows that use it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ImpuestosPagosTarifas
{
    public string IdImpuestoPago { get; set; } = null!;

    public int IdTarifa { get; set; }

    public string Descripcion { get; set; } = null!;

    public string NombreCorto { get; set; } = null!;

    public decimal Alicuota { get; set; }

    public virtual ImpuestosPagos IdImpuestoPagoNavigation { get; set; } = null!;

    public virtual ICollection<FormasDePagoImpuestos> FormasDePagoImpuestos { get; set; } = new List<FormasDePagoImpuestos>();

    public virtual ICollection<PagosImpuestos> PagosImpuestos { get; set; } = new List<PagosImpuestos>();
}
