namespace PribeBex.Dto.Mivonex.Models;

/// <summary>
/// Petición de una caja de búsqueda: el término que se escribe y cuántos resultados devolver.
/// </summary>
public class RequestModelCajaDeBusqueda : RequestModelBase
{
    public RequestModelCajaDeBusqueda()
    { }

    public RequestModelCajaDeBusqueda(string terminoBusqueda)
    {
        TerminoBusqueda = terminoBusqueda;
    }

    public string? TerminoBusqueda { get; set; }

    public int MaximoResultados { get; set; } = 20;

    public bool TerminoBusquedaVacio => string.IsNullOrWhiteSpace(TerminoBusqueda);

    /// <summary>
    /// Las palabras del término, sin repetir y a lo sumo cinco: "sal  fina sal" da ["sal", "fina"].
    /// </summary>
    public List<string> Palabras()
        => (TerminoBusqueda ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries).Distinct().Take(5).ToList();
}
