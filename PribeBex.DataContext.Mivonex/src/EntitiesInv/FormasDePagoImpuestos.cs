/*
 * Links a payment method to a tax and rate for one company site; only the site has a navigation,
 * so IdFormaDePago is a plain value here.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class FormasDePagoImpuestos
{
    public string IdFormaDePago { get; set; }

    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public string IdImpuestoPago { get; set; }

    public int IdTarifa { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }
}
