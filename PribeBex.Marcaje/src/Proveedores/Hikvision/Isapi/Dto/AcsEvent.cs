/*
 * Page of access events returned by an event search, with its search counters.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class AcsEvent : SearchResults
{
    public List<Evento>? InfoList { get; set; }
}
