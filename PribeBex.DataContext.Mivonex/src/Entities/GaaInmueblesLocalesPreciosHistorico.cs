/*
 * Mirrors the price fields one for one, adds an int Id and drops the navigations, so a price can
 * be copied in property by property.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Omits #nullable disable, so its strings follow the project's nullable setting.
/// </summary>
public class GaaInmueblesLocalesPreciosHistorico
{
    public int Id { get; set; }

    public string IdInmueble { get; set; }

    public string IdLocal { get; set; }

    public string Inv { get; set; }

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
}
