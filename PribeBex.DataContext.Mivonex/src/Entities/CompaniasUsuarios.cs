/*
 * Associates a user with a company site and carries separate integer statuses and optional
 * commission table names for service and for sales. The site identifier is named IdSedeCompania
 * here, not IdCompaniaSede as in CompaniasSede.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CompaniasUsuarios
    {
        public string IdCompania { get; set; } = null!;
        public string IdUsuario { get; set; } = null!;
        public string IdSedeCompania { get; set; } = null!;
        public int EstadoServicio { get; set; }
        public string? TablaComisionServicio { get; set; }
        public int EstadoVenta { get; set; }
        public string? TablaComisionVenta { get; set; }

        public virtual CompaniasSede CompaniasSede { get; set; } = null!;
        public virtual Usuarios IdUsuarioNavigation { get; set; } = null!;
    }
}
