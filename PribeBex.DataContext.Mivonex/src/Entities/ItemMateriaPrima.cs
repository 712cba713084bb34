using System;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// A raw-material line of a recipe: the item and unit being made, the raw-material item and unit,
/// and how much of it goes in.
/// </summary>
public class ItemMateriaPrima
{
    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string IdItemMp { get; set; } = null!;

    public string IdUnidadMp { get; set; } = null!;

    /// <summary>
    /// Required type; it must match an existing TiposMateriaPrima row.
    /// </summary>
    public int IdTipoMateriaPrima { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Cantidad is measured in IdUnidadMp, per one IdUnidad of the finished item.
    /// </summary>
    public decimal Cantidad { get; set; }

    /// <summary>
    /// Si se permite que la venta de este artículo "obligue" a agregar la mp a la venta. Por ejemplo, al vender una limpieza, se agrega obligatoriamente una caja de saco, porque así funcionan las mayorías de las limpiezas. Pero un cliente podría pedir que se le quite la caja de saco.
    /// </summary>
    public bool OpcionalVentaAgregar { get; set; }

    /// <summary>
    /// Si se permite que la venta de este artículo le pueda quitar la mp. Por ejemplo, en el ítem de facturación tengo una botella de envío incluido. Debo permitir que me la puedan quitar para que esa resta baje el precio del item que es lo que se quiere en este caso.
    /// </summary>
    public bool OpcionalVentaQuitar { get; set; }

    /// <summary>
    /// Optional display name for the raw material.
    /// </summary>
    public string NombreParaMostrar { get; set; }

    public virtual TiposMateriaPrima IdTipoMateriaPrimaNavigation { get; set; } = null!;

    /// <summary>
    /// ItemsUnidades and ItemsUnidadesNavigation are two links to the unit table, one for the
    /// finished item and unit and one for the raw material and unit; make sure the right one is
    /// used.
    /// </summary>
    public virtual ItemsUnidades ItemsUnidades { get; set; } = null!;

    public virtual ItemsUnidades ItemsUnidadesNavigation { get; set; } = null!;
}
