using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace TorraNex.Services
{
    /// <summary>
    /// Servicio por petición que usan los controladores: contextos de datos, usuario web y compañía/sede predeterminada.
    /// </summary>
    public interface ISyretroService
    {
        UsuarioDbMivonex UsuarioDbMivonex { get; }
        bool AutenticarUsuarioWeb();
        Task<bool> AutenticarUsuarioWebAsync();
        /// <summary>
        /// This is nullable, so callers must handle the case where there is no default company.
        /// </summary>
        Compania? CompaniaPredeterminada { get; }
        MivonexContext Context { get; }
        MivonexSecurityContext SecurityContext { get; }
        MivonexApiClientContext ApiClientContext { get; }
        MivonexInvContext InvContext { get; }
        EstacionDeTrabajo EstacionDeTrabajo { get; }
        /// <summary>
        /// This needs both a company code and a site code, and reports the outcome only as a bool.
        /// </summary>
        Task<bool> HayCompaniaPredeterminada(string codigoCompania, string codigoSede);
    }
}
