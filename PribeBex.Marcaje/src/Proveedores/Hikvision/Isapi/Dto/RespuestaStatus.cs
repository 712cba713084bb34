/*
 * Status fields shared by ISAPI responses; EsOk is true only for status code 1, whatever ErrorCode
 * or SubStatusCode hold.
 */
using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;
internal class RespuestaStatus
{
    public string? RequestURL { get; set; }

    public int StatusCode { get; set; }

    public string? StatusString { get; set; }

    public string? SubStatusCode { get; set; }

    public int ErrorCode { get; set; }

    public string? ErrorMsg { get; set; }

    public bool EsOk => StatusCode == 1;

}
