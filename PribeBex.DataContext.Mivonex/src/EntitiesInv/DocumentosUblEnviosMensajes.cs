/*
 * One message returned for a delivery attempt, identified by IdEnvio together with IdMensaje, and
 * flagged by EsAdvertencia as a warning or not.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DocumentosUblEnviosMensajes
{
    public int IdEnvio { get; set; }

    public int IdMensaje { get; set; }

    public bool EsAdvertencia { get; set; }

    public string Mensaje { get; set; }

    public virtual DocumentosUblEnvios IdEnvioNavigation { get; set; }
}
