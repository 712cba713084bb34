/*
 * A dated legal value for a country and class, with creation and effective dates, a decimal Valor
 * and its currency resolved through IdMoneda.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaValoresLey
{
    public string IdPais { get; set; }

    public string Clase { get; set; }

    public string IdValorLey { get; set; }

    public string Descripcion { get; set; }

    public DateTime FechaCreacion { get; set; }

    public DateTime FechaVigencia { get; set; }

    public decimal Valor { get; set; }

    public string IdMoneda { get; set; }

    public virtual Monedas IdMonedaNavigation { get; set; }
}
