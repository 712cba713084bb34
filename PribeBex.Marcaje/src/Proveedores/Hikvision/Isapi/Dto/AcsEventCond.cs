/*
 * Event search condition: inherited paging fields plus major, minor and serial range.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class AcsEventCond : UserInfoSearchCond
{
    public int Major { get; set; }

    public int Minor { get; set; }

    public long? BeginSerialNo { get; set; } = 0;

    public long? EndSerialNo { get; set; } = 0;

}
