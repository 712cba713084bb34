/*
 * AlertasMensajeroSesionesIm pairs a message alert with an IM session and tracks whether that
 * pairing is active, when it expires, and whether and when it was sent.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AlertasMensajeroSesionesIm
{
    public long IdSesionIm { get; set; }
    public int IdAlertaMensajero { get; set; }
    public bool Activo { get; set; }
    public DateTime? Expira { get; set; }
    public bool Enviado { get; set; }
    public DateTime? FechaEnvio { get; set; }

    public virtual AlertasMensajero IdAlertaMensajeroNavigation { get; set; }
    public virtual SesionesIm IdSesionImNavigation { get; set; }


}
