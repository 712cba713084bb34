namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

/// <summary>
/// Paging fields shared by search responses.
/// </summary>
internal class SearchResults
{
    /// <summary>
    /// Identificador único de la búsqueda. En caso de realizar una nueva búsqueda, se
    /// debe regenerar este identificador.
    /// </summary>
    public string? SearchId { get; set; }

    public string? ResponseStatusStrg { get; set; }

    /// <summary>
    /// Cantidad de coincidencias en la búsqueda actual.
    /// </summary>
    public int NumOfMatches { get; set; }

    /// <summary>
    /// Cantidad total de coincidencias.
    /// </summary>
    public int TotalMatches { get; set; }
}
