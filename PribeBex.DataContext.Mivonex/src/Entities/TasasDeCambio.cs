/*
 * An exchange Factor for a date, country and market between a local and a foreign currency. Each
 * currency resolves to Monedas through its own navigation. FechaHasta is optional, so a rate may
 * have no end date; the creation fields are required and the modification fields are nullable.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TasasDeCambio
{
    public DateTime Fecha { get; set; }

    public string IdPais { get; set; }

    public string IdMercado { get; set; }

    public string MonedaLocal { get; set; }

    public string MonedaExtranjera { get; set; }

    public decimal Factor { get; set; }

    public string CreadoPor { get; set; }

    public DateTime CreadoFecha { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public DateTime? FechaHasta { get; set; }

    public virtual Monedas MonedaExtranjeraNavigation { get; set; }

    public virtual Monedas MonedaLocalNavigation { get; set; }
}
