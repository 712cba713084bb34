/*
 * Door permission plan entry; its defaults are door 1 and template "1".
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class DoorPlan
{
    public int DoorNo { get; set; } = 1;

    public string PlanTemplateNo { get; set; } = "1";
}
