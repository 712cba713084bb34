/*
 * Header of an item order template, identified by a Guid, with a description and three flags for
 * use in sales, incoming and outgoing orders.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PlantillasItemsPedidos
{
    public Guid IdPlantilla { get; set; }

    public string Descripcion { get; set; } = null!;

    public bool DisponibleVenta { get; set; }

    public bool DisponibleEntrada { get; set; }

    public bool DisponibleSalida { get; set; }
}
