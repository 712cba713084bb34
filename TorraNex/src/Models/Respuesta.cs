namespace TorraNex.Models
{
    /// <summary>
    /// Cuerpo json de una respuesta que no llega a los controladores (p. ej. el 401 de JwtBearer); lleva el contenido
    /// con el mismo nombre que RespuestaJsonModel, cuyo RespuestaOk ausente se lee como false.
    /// </summary>
    public class Respuesta<T>
    {
        public Respuesta(T contenido)
        {
            Contenido = contenido;
        }

        public T Contenido { get; set; }
    }
}
