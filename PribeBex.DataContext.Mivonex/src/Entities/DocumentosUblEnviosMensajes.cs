/*
 * One message tied to a send attempt through IdEnvio, numbered by IdMensaje and marked by
 * EsAdvertencia as a warning or not.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DocumentosUblEnviosMensajes
{
    public int IdEnvio { get; set; }

    public int IdMensaje { get; set; }

    public bool EsAdvertencia { get; set; }

    public string Mensaje { get; set; } = null!;

    public virtual DocumentosUblEnvios IdEnvioNavigation { get; set; } = null!;
}
