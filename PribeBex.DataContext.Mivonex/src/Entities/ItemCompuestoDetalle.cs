/*
 * A component line of a composite item, where IdItem and IdRenglon each resolve to an Items row
 * through their own navigation. It holds quantity, optional maximum, multiplier and option
 * settings. It also holds an optional unit price in the currency reached through
 * PrecioUnitarioMonedaNavigation.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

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
    /// Non-nullable, unlike Cant and CantMaxima, so an unset value reads as 0 rather than null.
    /// </summary>
    public decimal Multiplicador { get; set; }

    public decimal? PrecioUnitario { get; set; }

    public string PrecioUnitarioMoneda { get; set; }

    public decimal? CantMaxima { get; set; }

    public virtual Items IdItemNavigation { get; set; }

    public virtual Items IdRenglonNavigation { get; set; }

    public virtual Monedas PrecioUnitarioMonedaNavigation { get; set; }
}
