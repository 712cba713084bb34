using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

/// <summary>
/// Search filter defaulting to first position and 100 results.
/// </summary>
internal class UserInfoSearchCond
{
    /// <summary>
    /// Siempre: 0
    /// </summary>
    public int SearchResultPosition { get; set; } = 0;

    /// <summary>
    /// Siempre el mismo identificador.
    /// </summary>
    public string SearchID { get; set; } = "Syretro";

    /// <summary>
    /// Siempre: 100
    /// </summary>
    public int MaxResults { get; set; } = 100;
}
