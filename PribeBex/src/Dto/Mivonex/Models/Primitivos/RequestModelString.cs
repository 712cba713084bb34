/*
 * Request model carrying one string, set through the constructor or the Contenido property.
 */
namespace PribeBex.Dto.Mivonex.Models.Primitivos;
public class RequestModelString : RequestModelBase
{
    public RequestModelString()
    { }
    public RequestModelString(string contenido)
    {
        Contenido = contenido;
    }
    public string Contenido { get; set; }
}
