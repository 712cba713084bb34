/*
 * Puts four database contexts, the current user and the credential options behind one service, and
 * resolves the default company and site for that user. It is built either from the HTTP context
 * accessor for web requests or from an explicit ClaimsPrincipal, and User returns the explicit
 * principal only when no accessor was given. UsuarioDbMivonex and EstacionDeTrabajo are created on
 * first access and reused after that. HayCompaniaPredeterminada first makes sure the user is
 * authenticated, then loads the company through the security context and keeps it in
 * CompaniaPredeterminada when the load succeeds.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using Microsoft.Extensions.Options;
using PribeBex.Srv.Models;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;
using PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo;

namespace TorraNex.Services
{
    public class SyretroService : ISyretroService
    {
        private bool? _habladorSinImpuesto;
        private readonly MivonexContext _mivonexContext;
        private readonly MivonexSecurityContext _mivonexSecurityContext;
        private readonly MivonexInvContext _mivonexInvContext;
        private readonly MivonexApiClientContext _mivonexApiClientContext;
        /// <summary>
        /// Returns the principal given to the second constructor when there is no accessor;
        /// otherwise it returns the current request's user, which is null outside a request.
        /// </summary>
        private ClaimsPrincipal User
        {
            get
            {
                if (_httpContextAccessor == null)
                {
                    return _user;
                }
                return _httpContextAccessor?.HttpContext?.User;
            }
        }
        private readonly ClaimsPrincipal? _user;
        private Credenciales? _credenciales;
        private readonly IHttpContextAccessor _httpContextAccessor;
        public SyretroService(IHttpContextAccessor contextAccesor,
            MivonexContext syretroContentContext,
            MivonexSecurityContext syretroSecurityContext,
            MivonexInvContext syretroInvContext,
            MivonexApiClientContext syretroApiClientContext,
            IOptions<Credenciales> credenciales)
        {
            _httpContextAccessor = contextAccesor;
            _mivonexContext = syretroContentContext;
            _mivonexInvContext = syretroInvContext;
            _mivonexSecurityContext = syretroSecurityContext;
            _mivonexApiClientContext = syretroApiClientContext;
            // Null options leave the credentials null, and UsuarioDbMivonex then treats the user as
            // non-demo.
            _credenciales = credenciales != null ? credenciales.Value : null;
        }

        /// <summary>
        /// Constructor for use without an HTTP context: the accessor stays null, so User falls back
        /// to the principal passed here.
        /// </summary>
        public SyretroService(ClaimsPrincipal User,
            MivonexContext syretroContentContext,
            MivonexInvContext syretroInvContext,
            MivonexSecurityContext syretroSecurityContext,
            MivonexApiClientContext syretroApiClientContext,
            Credenciales credenciales)
        {
            _mivonexContext = syretroContentContext;
            _mivonexInvContext = syretroInvContext;
            _mivonexSecurityContext = syretroSecurityContext;
            _mivonexApiClientContext = syretroApiClientContext;
            _user = User;
            _credenciales = credenciales;
        }

        private UsuarioDbMivonex? _usuarioDbMivonex;
        public UsuarioDbMivonex UsuarioDbMivonex
        {
            get
            {
                // Created once per service instance, reading the demo flag from the credentials at
                // that moment and defaulting to false when there are none.
                _usuarioDbMivonex ??= new UsuarioDbMivonex(_credenciales?.EsDemo ?? false);
                return _usuarioDbMivonex;
            }
        }

        public bool AutenticarUsuarioWeb()
        {
            // Authenticates against the security context with the current request's identity; when
            // there is no accessor or no request, the identity passed is null.
            return UsuarioDbMivonex.AutenticarUsuarioWeb(_mivonexSecurityContext, _httpContextAccessor?.HttpContext?.User.Identity);
        }

        public async Task<bool> AutenticarUsuarioWebAsync()
        {
            return await UsuarioDbMivonex.AutenticarUsuarioWebAsync(_mivonexSecurityContext, _httpContextAccessor?.HttpContext?.User.Identity);
        }

        private Compania? _companiaPredeterminada;
        /// <summary>
        /// Stays null until a call to HayCompaniaPredeterminada succeeds.
        /// </summary>
        public Compania? CompaniaPredeterminada { get { return _companiaPredeterminada; } }

        public MivonexContext Context { get { return _mivonexContext; } }
        public MivonexSecurityContext SecurityContext { get { return _mivonexSecurityContext; } }
        public MivonexApiClientContext ApiClientContext { get { return _mivonexApiClientContext; } }
        public MivonexInvContext InvContext { get { return _mivonexInvContext; } }

        private EstacionDeTrabajo? _estacionDeTrabajo;
        public EstacionDeTrabajo EstacionDeTrabajo
        {
            get
            {
                _estacionDeTrabajo ??= new EstacionDeTrabajo();
                return _estacionDeTrabajo;
            }
        }

        public async Task<bool> HayCompaniaPredeterminada(string codigoCompania, string codigoSede)
        {
            // Returns early when the same company and site are already loaded, which saves a
            // query. The comparison uses the caller's codes, before the restriction below can
            // remap them.
            if (_companiaPredeterminada != null && _companiaPredeterminada.CodigoCompania == codigoCompania && _companiaPredeterminada.CodigoSede == codigoSede)
            {
                return true;
            }//Ya cargó.

            // The short-circuit skips the authentication query when the user is already marked as
            // authenticated.
            bool autenticado = UsuarioDbMivonex.Autenticado || await AutenticarUsuarioWebAsync();
            if (autenticado)
            {
                // A restricted user is moved to the first allowed company and site, whatever codes
                // were passed in. For example, a request for company A from a user restricted to B
                // loads B.
                if (UsuarioDbMivonex.TieneRestriccionCompanias)
                {
                    codigoCompania = UsuarioDbMivonex.CodigoPrimeraCompaniaRestringida;
                    codigoSede = UsuarioDbMivonex.CodigoPrimeraSedeRestringida;
                }//Solo puede usar la compañia y sede de primero que lo autoriza.
            }//Primero nos aseguramos de que tendremos la información del usuario.

            // This load also runs when authentication fails, and in that case it uses the caller's
            // codes unchanged.
            var compania = await Compania.GetCompania(_mivonexSecurityContext, codigoCompania, codigoSede);
            if (compania.CargadoOk == true)
            {
                // Only a successful load replaces the cached company; a failed load keeps any
                // earlier value.
                _companiaPredeterminada = compania;
                return true;
            }
            return false;
        }
    }//clase
}//namespace
