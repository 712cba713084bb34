/*
 * JSON response envelope that adds timing, connection, authentication and sign-in status to the
 * message-carrying base. AnexarInfoModelRespuesta merges another response's messages into this
 * one, and _fechaCreacion records construction time so a subclass can measure elapsed time.
 */
using PribeBex.Base.Modelos.DB;
using Microsoft.AspNetCore.Identity;

namespace PribeBex.Dto.Mivonex.Models;

public class RespuestaJsonModel : ModelRespuestaBase
{

    /// <summary>
    /// Local time at construction; the generic subclass subtracts it from the current time to fill
    /// TiempoMs.
    /// </summary>
    protected DateTime _fechaCreacion = DateTime.Now;

    /// <summary>
    /// Appends rather than replaces, so merging keeps messages already present; a null argument
    /// leaves this response unchanged.
    /// </summary>
    public void AnexarInfoModelRespuesta(ModelRespuestaBase ModelRespuestaBase)
    {
        if (ModelRespuestaBase != null)
        {
            Errores.AddRange(ModelRespuestaBase.Errores);
            Advertencias.AddRange(ModelRespuestaBase.Advertencias);
            MensajesOk.AddRange(ModelRespuestaBase.MensajesOk);
            // Copies from RequestPermisoSyretroOk into PermisoSyretroOk, which defaults to true
            // here.
            PermisoSyretroOk = ModelRespuestaBase.RequestPermisoSyretroOk;
        }
    }

    public Int32 TiempoMs { get; set; }

    public bool ConexionOk { get; set; } = true;

    public bool RespuestaOk { get; set; }

    public bool UsuarioAutenticadoEnDb { get; set; }

    public DateTime Fecha { get; set; } = DateTime.Now;

    public SignInResult resultadoSignIn;

    public virtual bool TieneContenido => false;

    public bool PermisoSyretroOk { get; set; } = true;

    public bool ContenidoTieneDatos { get; set; }

    public bool ContenidoNoTieneDatos => !ContenidoTieneDatos;

    public SemaforoConcurrencia SemaforoConcurrencia { get; set; }

}
