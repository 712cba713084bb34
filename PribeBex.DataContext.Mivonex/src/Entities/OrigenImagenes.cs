/*
 * Image settings for one module: CalidadCompresion, MaxX, MaxY and FormatoPreferido are each
 * nullable, so any setting can be absent.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrigenImagenes
{
    public int IdOrigen { get; set; }

    public string Modulo { get; set; } = null!;

    public string? Descripcion { get; set; }

    public int? CalidadCompresion { get; set; }

    public int? MaxX { get; set; }

    public int? MaxY { get; set; }

    public string? FormatoPreferido { get; set; }
}
