/*
 * Validity window for a user: enabled, local time type, and fixed default bounds sent as text.
 */
using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class Periodo
{
    public bool Enable { get; set; } = true;

    public string? TimeType { get; set; } = "local";

    public string? BeginTime { get; set; } = "2024-01-01T00:00:00";

    public string? EndTime { get; set; } = "2037-12-31T23:59:59";
}
