/*
 * Raw device access event; ToString shows its serial number.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class Evento
{
    public int? Major { get; set; }
    public int? Minor { get; set; }
    public DateTime Time { get; set; }
    public string? EmployeeNoString { get; set; }
    public long? SerialNo { get; set; }
    public override string ToString()
    {
        // Falls back to the type name when there is no serial number.
        return SerialNo?.ToString() ?? base.ToString()!;
    }
}
