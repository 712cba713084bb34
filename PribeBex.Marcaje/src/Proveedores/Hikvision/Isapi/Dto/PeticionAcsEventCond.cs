/*
 * Request body wrapping the event search condition, starting from a default condition.
 */
using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class PeticionAcsEventCond
{
    public AcsEventCond AcsEventCond { get; set; } = new();
}
