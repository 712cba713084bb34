/*
 * Pairs a user code with a point code and references the point object.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class UsuariosPuntos
    {
        public string IdUsuario { get; set; }
        public string IdPunto { get; set; }

        public virtual Puntos IdPuntoNavigation { get; set; }
    }
}
