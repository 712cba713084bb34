/*
 * AlertasMensajeroComandos is one command attached to a message alert, with a numeric code, a
 * caption and the command text.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AlertasMensajeroComandos
{
    public int IdAlertaMensajero { get; set; }
    public int CodigoComando { get; set; }
    public string CaptionComando { get; set; }
    public string Comando { get; set; }

    public virtual AlertasMensajero IdAlertaMensajeroNavigation { get; set; }
    


}
