/*
 * One line of a composite item, linking IdItem and IdRenglon each to its own Items navigation,
 * with quantity, option settings, a multiplier and an optional unit price in a currency.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ItemCompuestoDetalle
{
    public string IdItem { get; set; }

    public string IdRenglon { get; set; }

    public decimal? Cant { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string Opcion { get; set; }

    public byte OpcionSeleccionMultiple { get; set; }

    public string DescripcionMedida { get; set; }

    public int TipoRenglon { get; set; }

    /// <summary>
    /// Multiplicador is a non-nullable decimal, so a new line holds 0 until set, while Cant and
    /// CantMaxima stay null.
    /// </summary>
    public decimal Multiplicador { get; set; }

    public decimal? PrecioUnitario { get; set; }

    public string PrecioUnitarioMoneda { get; set; }

    public decimal? CantMaxima { get; set; }

    public virtual Items IdItemNavigation { get; set; }

    public virtual Items IdRenglonNavigation { get; set; }

    public virtual Monedas PrecioUnitarioMonedaNavigation { get; set; }
}
