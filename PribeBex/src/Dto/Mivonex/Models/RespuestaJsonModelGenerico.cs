/*
 * Typed JSON response whose content setter also records elapsed milliseconds since creation.
 */
namespace PribeBex.Dto.Mivonex.Models;

public class RespuestaJsonModel<T> : RespuestaJsonModel
{

    T _contenido;

    public T Contenido
    {
        get => _contenido;
        set
        {
            _contenido = value;
            // Measured from the base _fechaCreacion, so each new assignment overwrites TiempoMs;
            // e.g. setting content 250 ms after construction stores 250.
            TiempoMs = (int)DateTime.Now.Subtract(_fechaCreacion).TotalMilliseconds;
        }
    }

    public override bool TieneContenido => !(Contenido == null);

    public static RespuestaJsonModel<T> RespuestaJsonModelErrorDb()
    {
        return new RespuestaJsonModel<T>
        {
            Errores = { "Error al intentar conectar a la Base de Datos" }
        };
    }

}
