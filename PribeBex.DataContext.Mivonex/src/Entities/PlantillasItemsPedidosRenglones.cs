/*
 * One line of an item order template: the template Guid plus the inventory, item, unit and layer
 * code that together point to an ItemsUnidadesInvCapas record.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PlantillasItemsPedidosRenglones
{
    public Guid IdPlantilla { get; set; }

    public string Inv { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; } = null!;
}
