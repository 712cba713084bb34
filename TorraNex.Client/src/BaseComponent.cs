/*
 * Holds the services a component uses as settable properties, grouped as injected dependencies:
 * session, authentication state, current user, admin and organization data, subscription state,
 * client users and organizations, and a token store. No logic runs here.
 */
using TorraNex.Client.Res;
using TorraNex.Client.Services.Interfaces.Servicios;
using PribeBex.Base.Log;
using PribeBex.Prime;
using PribeBex.Prime.ClienteWeb.ApiExtendido;
using PribeBex.Prime.Dto.Auth;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using MudBlazor;
using MudBlazor.Services;
using System.Security.Claims;

namespace TorraNex.Client
{
    public partial class BaseComponent
    {
        #region Injected

        /// <summary>
        /// Each property starts as null!, which only silences nullable warnings, so it must be
        /// assigned before first use or access will throw a NullReferenceException.
        /// </summary>
        public ISessionService SessionService { get; set; } = null!;
        public AuthenticationStateProvider AuthenticationStateProvider { get; set; } = null!;
        public ICurrentUserService CurrentUserService { get; set; } = null!;

        public AdminUserService AdminUserService { get; set; } = null!;
        public VmOrganizacionClienteService OrganizacionClienteService { get; set; } = null!;

        public SuscripcionUsuarioEstadoService SuscripcionUsuarioEstadoService { get; set; } = null!;

        public ClienteOrganizacionService ClienteOrganizacionService { get; set; } = null!;
        public ClienteUsuarioService   ClienteUsuarioService   { get; set; } = null!;

        public TokenStore TokenStore { get; set; } = null!;
        #endregion


    }
}
