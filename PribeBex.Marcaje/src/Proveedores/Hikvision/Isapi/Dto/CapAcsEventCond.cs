/*
 * Holds the device's reported limits for event searches and turns them into a concrete search
 * condition. PuedeBuscarMarcaje decides whether a search is possible: both major 5 and
 * MinorHuellaDactilar must be listed in @opt. GetAcsEventCond then builds the request from the
 * @max and @min values, with fallbacks for absent fields.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class CapAcsEventCond
{
    public FieldInfo? MaxResults { get; set; }

    public FieldInfo? Major { get; set; }

    public FieldInfo? MinorEvent { get; set; }

    public FieldInfo? BeginSerialNo { get; set; }

    public FieldInfo? EndSerialNo { get; set; }

    const int MinorHuellaDactilar = 38;

    const int MinorRostroHuellaDactilar = 75;

    /// <summary>
    /// Chequea si el evento de minor, es del tipo de los que se preguntan de entrada.
    /// </summary>
    public bool PuedeBuscarMarcaje
        => Major?.TieneValorEntero(5) == true
        && MinorEvent?.TieneValorEntero(MinorHuellaDactilar) == true;

    public AcsEventCond GetAcsEventCond()
    {
        // MaxResults falls back to 100 only when the field is absent; a field that is present but
        // has no @max gives 0 through Maximo.
        var respuesta = new AcsEventCond
        {
            MaxResults = MaxResults?.Maximo() ?? 100,
            BeginSerialNo = BeginSerialNo?.Min ?? 1,
            EndSerialNo = EndSerialNo?.Max ?? 1,
            Major = 5,
            Minor = MinorHuellaDactilar,
        };
        if (MinorEvent?.TieneValorEntero(MinorRostroHuellaDactilar) == true)
        {
            respuesta.Minor = MinorRostroHuellaDactilar;
        }
        return respuesta;
    }

}
