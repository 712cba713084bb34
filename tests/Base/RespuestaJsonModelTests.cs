/*
 * Checks the API response envelope. Merging another result appends its messages and copies its
 * permission flag, toasts are built from the messages, and content and the database-error factory
 * are tested.
 */
using PribeBex.Base.Shared;
using PribeBex.Dto.Mivonex.Models;

namespace Backend.Tests.Base;

/// <summary>
/// El sobre de las respuestas de la API (C0): mensajes, toasts y contenido.
/// </summary>
public class RespuestaJsonModelTests
{
    [Fact]
    public void Anexar_agrega_mensajes_y_copia_el_permiso_y_los_toasts_van_ok_advertencias_errores()
    {
        var respuesta = new RespuestaJsonModel<string> { Errores = { "e1" } };
        var otra = new ModelRespuestaResultadoTransaccion { RequestPermisoSyretroOk = false, Advertencias = { "a1" }, MensajesOk = { "ok1" }, Errores = { "e2" } };

        respuesta.AnexarInfoModelRespuesta(otra);
        // Merging null changes nothing.
        respuesta.AnexarInfoModelRespuesta(null);

        Assert.False(respuesta.PermisoSyretroOk);
        Assert.Equal(["e1", "e2"], respuesta.Errores);
        // Toasts are ordered OK, then warnings, then errors, whatever the order in which they were
        // added.
        Assert.Equal([(Severidad.OK, "ok1"), (Severidad.Advertencia, "a1"), (Severidad.Error, "e1"), (Severidad.Error, "e2")],
            respuesta.GetToasts().Select(t => (t.Severidad, t.Mensaje)));
    }

    [Fact]
    public void Contenido_y_respuesta_de_error_de_base_de_datos()
    {
        var respuesta = new RespuestaJsonModel<List<int>>();
        Assert.False(respuesta.TieneContenido);
        respuesta.Contenido = [1];
        Assert.True(respuesta.TieneContenido);
        Assert.True(respuesta.TiempoMs >= 0);

        // The factory response is not OK and holds exactly one error.
        var errorDb = RespuestaJsonModel<int>.RespuestaJsonModelErrorDb();
        Assert.False(errorDb.RespuestaOk);
        Assert.Equal(1, errorDb.TotalErrores);
    }
}
