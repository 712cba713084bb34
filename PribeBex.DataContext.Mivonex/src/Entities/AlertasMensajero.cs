/*
 * AlertasMensajero is a message alert with a type, a creation time and a text, plus the commands
 * offered with it and the IM sessions it is linked to.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AlertasMensajero
{
    public int IdAlertaMensajero { get; set; }
    public int Tipo { get; set; }
    public DateTime Creado { get; set; }
    public string Mensaje { get; set; }
    public bool EsComando { get; set; }

    public virtual ICollection<AlertasMensajeroComandos> AlertasMensajeroComandos { get; set; } = [];
    public virtual ICollection<AlertasMensajeroSesionesIm> AlertasMensajeroSesionesIm { get; set; } = [];

}
