/*
 * Sets the price of a location for an inventory item, booking channel and price list. Each price
 * carries a currency, a channel commission, tax settings, and who last adjusted it.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaInmueblesLocalesPrecios
{
    public string IdInmueble { get; set; }

    public string IdLocal { get; set; }

    public string Inv { get; set; }

    /// <summary>
    /// An int code that resolves through CanalNavigation to a GaaCanalDeReserva row. A stay reaches
    /// the same type through IdCanalDeReserva.
    /// </summary>
    public int Canal { get; set; }

    public string IdLista { get; set; }

    public string MonedaTransaccion { get; set; }

    public decimal Precio { get; set; }

    public decimal ComisionCanal { get; set; }

    public bool Exento { get; set; }

    public int ClaseI { get; set; }

    public string IdUsuario { get; set; }

    public DateTime FechaAjuste { get; set; }

    public int Tipo { get; set; }

    public virtual GaaCanalDeReserva CanalNavigation { get; set; }

    public virtual GaaInmueblesLocales GaaInmueblesLocales { get; set; }

    public virtual ListaDePrecios IdListaNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; }
}
