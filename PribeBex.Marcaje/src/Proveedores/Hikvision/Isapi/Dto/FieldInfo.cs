/*
 * Describes one capability field from a device capabilities response: numeric bounds read from
 * @min and @max, and an option list read from @opt. TieneValorString and TieneValorEntero check
 * whether a value appears as one comma-separated entry of that list. The capability classes use
 * these checks to decide what the device supports.
 */
using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class FieldInfo
{
    /// <summary>
    /// Tamaño mínimo de caracteres.
    /// </summary>
    [JsonPropertyName("@min")]
    public long? Min { get; set; }

    /// <summary> 
    /// Tamaño máximo de caracteres.
    /// </summary>
    [JsonPropertyName("@max")]
    public long? Max { get; set; }

    public int? Minimo()
    {
        // A null Min yields 0, so the result is never null despite the nullable return type.
        return (int)(Min ?? 0);
    }

    public int? Maximo()
    {
        // Same as Minimo but for Max: an absent @max gives 0.
        return (int)(Max ?? 0);
    }

    /// <summary>
    /// Cuando las opciones son enteros separados por coma.
    /// </summary>
    /// <example>
    /// "opt": "5,2,3,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,38,39,40,41,42,43,51,53,54,55,56,57,58,59,60,61,62,63,75,76,104,105,112,113,128,129,130,131,132,133,134,143,144,161,171,172,173,174,175,176,177,178,179,180,181,182,256,257,258,259,260,261,262,263,264,265,266,267,268,269,270,271,272,273,274,275,512,513,514,517,533,537,544,545,546,547,548,549,550,551,552,553,554,555,560,561,533729024,16777472,16777473,16777474,16777476,16777477",
    /// </example>
    [JsonPropertyName("@opt")]
    public string? Opt { get; set; }

    /// <summary>
    /// Este Opt.
    /// </summary>
    /// <param name="clave"></param>
    /// <returns></returns>
    public bool TieneValorString(string? clave)
    {
        // Entries are compared whole and case-insensitively but are not trimmed. With Opt
        // "5,2,38", "38" matches and "3" does not. With Opt "5, 38", the entry " 38" does not
        // match "38". A null or empty clave or Opt gives false.
        if 
            (!string.IsNullOrEmpty(clave) 
            && !string.IsNullOrEmpty(Opt)
            && Opt.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList().Contains(clave, StringComparer.InvariantCultureIgnoreCase))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Este Opt.
    /// </summary>
    /// <param name="clave"></param>
    /// <returns></returns>
    public bool TieneValorEntero(int clave)
    {
        // Example: 75 becomes "75" and is looked up as a string entry.
        return TieneValorString(clave.ToString());
    }

    /* Ejemplos de Opt.
     * 
    "opt": "5,2,3,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,38,39,40,41,42,43,51,53,54,55,56,57,58,59,60,61,62,63,75,76,104,105,112,113,128,129,130,131,132,133,134,143,144,161,171,172,173,174,175,176,177,178,179,180,181,182,256,257,258,259,260,261,262,263,264,265,266,267,268,269,270,271,272,273,274,275,512,513,514,517,533,537,544,545,546,547,548,549,550,551,552,553,554,555,560,561,533729024,16777472,16777473,16777474,16777476,16777477",
    "opt": "iState,iOR,AR,iFP,EF,WS,iLock,iRE,iRC,iMH,iTFB,OC,CBO,ODACB,PUSHE,EAF,iDIS,iDF,iPR,AI,iPc,DRF,iMN,iMV,Local,RMN,CWC,iET,CWH,DCPC,dfdCMB,FD,LNK,OtherM,iREAC,iACE,iTET,ADC",
     */

}
