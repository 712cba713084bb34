/*
 * Wrapper for the event search condition capabilities that the device reports.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class CapAcsEvent
{
    public CapAcsEventCond? AcsEventCond { get; set; }
}
