/*
 * Links an item unit to another item unit: IdItem/IdUnidad name the first pair and
 * IdItemMp/IdUnidadMp the second, with a quantity, a type id and two optional add/remove flags.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ItemMateriaPrima
{
    public string IdItem { get; set; }

    public string IdUnidad { get; set; }

    public string IdItemMp { get; set; }

    public string IdUnidadMp { get; set; }

    public int IdTipoMateriaPrima { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal Cantidad { get; set; }

    public bool OpcionalVentaAgregar { get; set; }

    public bool OpcionalVentaQuitar { get; set; }

    public string NombreParaMostrar { get; set; }

    /// <summary>
    /// There are two navigations to ItemsUnidades, one per item/unit pair; the names alone do not
    /// show which pair each one follows.
    /// </summary>
    public virtual ItemsUnidades ItemsUnidades { get; set; }

    public virtual ItemsUnidades ItemsUnidadesNavigation { get; set; }
}
