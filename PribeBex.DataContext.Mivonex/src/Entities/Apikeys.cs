/*
 * Apikeys stores one API key as a Guid, together with its secret bytes, an active flag, its
 * creator, its creation time, a description and the user it is assigned to.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class Apikeys
{
    public Guid Apikey { get; set; }
    public byte[] Secret { get; set; }
    public bool Activo { get; set; }
    public string CreadoPor { get; set; }
    public DateTime FechaCreacion { get; set; }
    public string Descripcion { get; set; }
    public string UsuarioAsignado { get; set; }

    public virtual Usuarios UsuarioAsignadoNavigation { get; set; }

}
