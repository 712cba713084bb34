/*
 * Authenticates a user against the security database by email claim, by login and password, by
 * encrypted token or by PIN. It then holds the resulting login, group, display name and assigned
 * client, provider, seller or third party on the instance. Every path resolves a Usuarios row
 * through one of the two AbrirUsuario overloads, which can fall back to a demo or guest row, and
 * copies its fields only on success. Permission checks go through Permiso, which caches results
 * per group in _permisos on top of a DiccionarioPermisos that caches the tables. A permission
 * lookup uses whatever Grupo the last successful authentication set.
 */
using PribeBex.Base.Log;
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Usuarios;
using PribeBex.Base.Utils;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using System.Security.Principal;

namespace PribeBex.Base.Modelos.Mivonex.Usuarios;

using Usuarios = PribeBex.DataContext.Mivonex.EntitiesSecurity.Usuarios;

public class UsuarioDbMivonex : ObjetoNegocioMivonexBase, IUsuarioMivonex
{
    private const string STR_DIRECTORES = "DIRECTORES";

    private const string CLIENTE_DEFAULT = "DEF";

    private const string USUARIO_MAIN = "DEF";

    /// <summary>
    /// Cache of resolved permissions keyed by ClavePermiso, valid only for the group held in
    /// _grupoPermisos.
    /// </summary>
    private readonly Dictionary<ClavePermiso, PermisoUsuario> _permisos = [];
    private string _grupoPermisos;
    private readonly DiccionarioPermisos _diccionarioPermisos;

    public string CodigoPrimeraCompaniaRestringida { get; set; }

    public string CodigoPrimeraSedeRestringida { get; set; }

    // Estados

    public bool Autenticado { get; private set; }

    // propiedades
    public string Grupo { get; private set; }

    /// <summary>
    /// Reported only once authenticated. The flag is set from company rows by the web path and
    /// cleared by the other paths.
    /// </summary>
    public bool TieneRestriccionCompanias => Autenticado && _tieneRestriccionCompanias;

    public string Login { get; private set; }

    // privates
    private bool _tieneRestriccionCompanias;

    public string NombreCompleto { get; private set; }

    protected DiccionarioPermisos DiccionarioPermisos => _diccionarioPermisos;

    /// <summary>
    /// Login is compared to UsuarioMain ignoring case, so "def" also counts.
    /// </summary>
    public bool EsDirectorODEF => EsDirector | string.Compare(Login, UsuarioMain, true) == 0;

    public bool EsDirector => string.Compare(Grupo, STR_DIRECTORES, true) == 0;

    public bool RecibeReporteGerencial { get; private set; }

    private readonly bool _esDemo;
    private bool EsDemo => _esDemo;

    public static string UsuarioMain => USUARIO_MAIN;

    public UsuarioDbMivonex()
    {
        _diccionarioPermisos = new DiccionarioPermisos();
    }

    public UsuarioDbMivonex(bool esDemo)
    {
        _esDemo = esDemo;
        _diccionarioPermisos = new DiccionarioPermisos();
    }

    public bool EsAnonimo { get; private set; }

    public int? TerceroAsignado { get; private set; }

    public bool EsTercero => TerceroAsignado != null;

    public string ClaimEmail { get; private set; }

    public string ClienteAsignado { get; private set; }

    public string ProveedorAsignado { get; private set; }

    public bool EsProveedor => ProveedorAsignado != null;

    /// <summary>
    /// Falls back to CLIENTE_DEFAULT when no client was matched. VendedorAsignadoODef below also
    /// treats a blank or whitespace value as missing.
    /// </summary>
    public string ClienteAsignadoODef => ClienteAsignado ?? CLIENTE_DEFAULT;

    public bool EsCliente => ClienteAsignado != null;

    public string VendedorAsignado { get; private set; }

    public string VendedorAsignadoODef => !string.IsNullOrWhiteSpace(VendedorAsignado) ? VendedorAsignado : CLIENTE_DEFAULT;

    private async Task<Usuarios?> AbrirUsuario(MivonexSecurityContext context,
        string nombreUsuario,
        string email,
        CancellationToken cancellationToken = default)
    {
        Usuarios devolverUsuario = null;

        // Cleared first so that ids from an earlier lookup on the same instance do not survive a
        // miss.
        ClienteAsignado = default;
        ProveedorAsignado = default;
        // A blank email means the lookup is by IdUsuario; otherwise it is by Email and
        // nombreUsuario is ignored. CompaniasUsuarios is included because the web path reads it.
        if (string.IsNullOrWhiteSpace(email))
        {
            devolverUsuario = await context.Usuarios
                .Include(d => d.CompaniasUsuarios)
                .FirstOrDefaultAsync(P => P.IdUsuario == nombreUsuario, cancellationToken);
        }
        else
        {
            devolverUsuario = await context.Usuarios
                .Include(d => d.CompaniasUsuarios)
                .FirstOrDefaultAsync(P => P.Email == email, cancellationToken);
        }

        // With no match in demo mode, the "DEMO" row is returned instead. Otherwise the email is
        // matched against clients, providers and third parties to fill the assigned ids, the
        // instance is marked anonymous, and the "INVITADO" row is returned, or null if that row is
        // absent.
        if (devolverUsuario == null)
        {
            ClaimEmail = email;
            if (EsDemo)
            {
                devolverUsuario = await context.Usuarios
                    .Include(d => d.CompaniasUsuarios)
                    .FirstOrDefaultAsync(P => P.IdUsuario == "DEMO", cancellationToken);
            }
            else
            {
                Clientes cliente = await context.Clientes.FirstOrDefaultAsync(c => c.Email == email, cancellationToken);
                Proveedores proveedor = await context.Proveedores.FirstOrDefaultAsync(c => c.Email == email, cancellationToken);

                Terceros terceros = await context.Terceros.FirstOrDefaultAsync(c => c.Email == email, cancellationToken);

                ClienteAsignado = cliente?.IdCliente;
                ProveedorAsignado = proveedor?.IdProveedor;
                TerceroAsignado = terceros?.Id;

                EsAnonimo = true;

                devolverUsuario = await context.Usuarios
                    .Include(d => d.CompaniasUsuarios)
                    .FirstOrDefaultAsync(P => P.IdUsuario == "INVITADO", cancellationToken);
            }
        }
        else
        {
            // ClaimEmail takes the stored email, so a lookup by login still yields one.
            ClaimEmail = devolverUsuario.Email;
        }

        return devolverUsuario;
    }

    private async Task<Usuarios?> AbrirUsuario(MivonexSecurityContext context, int pin, CancellationToken cancellationToken = default)
    {
        Usuarios devolverUsuario = null;

        ClienteAsignado = default;
        ProveedorAsignado = default;

        // Every user is loaded and each stored pin is decrypted. The first user whose last five
        // characters are numeric and equal pin wins; for example, a decrypted "XY01234" matches
        // pin 1234.
        List<Usuarios> listado = await context.Usuarios.ToListAsync(cancellationToken);
        foreach (Usuarios usuario in listado)
        {
            string pinUsuario = Encriptor.Decrypt(usuario.Pin);
            if (!string.IsNullOrWhiteSpace(pinUsuario) && pinUsuario.Right(5).IsNumeric() && long.Parse(pinUsuario.Right(5)) == pin)
            {
                devolverUsuario = usuario;
                break;
            }
        }

        if (devolverUsuario == null && _esDemo)
        {
            // In demo mode with no match, the pin is mapped to a seller login by range and then
            // resolved by login. For example, 45000 falls to VENDEDOR3 and 20000 to VENDEDOR1.
            string login =
                pin > 80000 ? "VENDEDOR5" :
                pin > 60000 ? "VENDEDOR4" :
                pin > 40000 ? "VENDEDOR3" :
                pin > 20000 ? "VENDEDOR2" : "VENDEDOR1";

            devolverUsuario = await AbrirUsuario(context, login, default, cancellationToken);
        }

        return devolverUsuario;
    }

    public async Task<bool> AutenticarUsuarioClaim(MivonexSecurityContext context, ClaimsPrincipal claims, CancellationToken cancellationToken = default)
    {
        bool autenticadoOK = false;
        // Resetear clears the prior login state first. Grupo and NombreCompleto are not cleared
        // and change only on success.
        Resetear();

        var usuarioAutenticadoModel = new PribeBex.Base.Shared.Models.UsuarioAutenticadoModel(claims);
        // The model's UserId is used as the email for the lookup. A blank value fails without
        // touching the database.
        string email = usuarioAutenticadoModel.UserId;

        if (!string.IsNullOrWhiteSpace(email))
        {
            Usuarios usuario = await AbrirUsuario(context, default, email, cancellationToken);
            if (usuario is not null)
            {
                // Claim logins never carry a company restriction, unlike
                // AutenticarUsuarioWebAsync.
                _tieneRestriccionCompanias = false;

                Autenticado = true;
                Login = usuario.IdUsuario;
                Grupo = usuario.IdGrupo;
                NombreCompleto = usuario.Descripcion;
                VendedorAsignado = usuario.AsignarVendedor;
                RecibeReporteGerencial = usuario.RecibeEmailGerencial;

                autenticadoOK = true;
            }
        }

        return autenticadoOK;
    }

    private void Resetear()
    {
        Autenticado = false;
        Login = string.Empty;
        ClienteAsignado = null;
        ProveedorAsignado = null;
        VendedorAsignado = null;
    }

    public bool AutenticarUsuarioWeb(MivonexSecurityContext context, IIdentity TokenUsuario)
    {
        // Blocks on the async version; the same lookup and field updates apply.
        return AutenticarUsuarioWebAsync(context, TokenUsuario).GetAwaiter().GetResult();
    }

    public async Task<bool> AutenticarUsuarioWebAsync(MivonexSecurityContext context, IIdentity TokenUsuario, CancellationToken cancellationToken = default)
    {
        bool autenticadoOK = false;

        // Only Autenticado and Login are cleared here. The other fields keep their earlier values
        // until AbrirUsuario or a successful login replaces them.
        Autenticado = false;
        Login = string.Empty;

        if (TokenUsuario is ClaimsIdentity identity && identity.IsAuthenticated)
        {
            // The email is taken from the first of these that exists: a claim typed exactly
            // "email", any claim type containing "email", a "name" claim, then identity.Name. The
            // chosen value goes to the email lookup even when it is a plain name.
            var email = identity.FindFirst(p => p.Type.Equals("email", StringComparison.InvariantCultureIgnoreCase))?.Value;
            if (email == default)
            {
                email = identity.FindFirst(p => p.Type.Contains("email", StringComparison.InvariantCultureIgnoreCase))?.Value
                    ?? identity.FindFirst(p => p.Type.Equals("name", StringComparison.InvariantCultureIgnoreCase))?.Value
                    ?? identity.Name;
            }

            Usuarios usuario = await AbrirUsuario(context, default, email, cancellationToken);
            if (usuario != null)
            {
                // Any linked company row marks the user as restricted, and the first row supplies
                // the restricted company and site codes.
                _tieneRestriccionCompanias = usuario.CompaniasUsuarios.Count != 0;

                Autenticado = true;
                Login = usuario.IdUsuario;
                Grupo = usuario.IdGrupo;
                NombreCompleto = usuario.Descripcion;
                VendedorAsignado = usuario.AsignarVendedor;
                RecibeReporteGerencial = usuario.RecibeEmailGerencial;
                CompaniasUsuarios unaCompania = usuario.CompaniasUsuarios?.FirstOrDefault();

                if (unaCompania != null)
                {
                    CodigoPrimeraCompaniaRestringida = unaCompania.IdCompania;
                    CodigoPrimeraSedeRestringida = unaCompania.IdSedeCompania;
                }

                autenticadoOK = true;
            }
        }

        return autenticadoOK;
    }

    public async Task<bool> AutenticarUsuarioToken(MivonexSecurityContext context, string token, CancellationToken cancellationToken = default)
    {
        string[] listado;
        // The decrypted token must split on Environment.NewLine into exactly two parts, login then
        // password, which are passed to AutenticarUsuarioContrasena. Anything else is logged and
        // returns false.
        string tokenSeguroDecifrado = Encriptor.Decrypt(token);

        if (tokenSeguroDecifrado != null && !string.IsNullOrWhiteSpace(tokenSeguroDecifrado))
        {
            listado = tokenSeguroDecifrado.Split(Environment.NewLine);

            if (listado.Length == 2)
            {
                bool resultado = await AutenticarUsuarioContrasena(context, listado[0], listado[1], cancellationToken);
                LogHandler.LogInfo($"Resultado autenticar usuario {listado[0]}: {resultado}");
                return resultado;
            }
        }

        LogHandler.LogInfo($"Resultado autenticar usuario via token: {false}");
        return false;
    }

    public async Task<bool> AutenticarUsuarioContrasena(MivonexSecurityContext context, string usuario, string contrasena, CancellationToken cancellationToken = default)
    {
        bool autenticadoOK = false;

        Autenticado = false;
        Login = string.Empty;

        if (!string.IsNullOrWhiteSpace(usuario) && !string.IsNullOrWhiteSpace(contrasena))
        {
            Usuarios _usuario = await AbrirUsuario(context, usuario, default, cancellationToken);
            if (_usuario != null)
            {
                string usuarioContrasena = Encriptor.Decrypt(_usuario.Contrasena);

                // The decrypted stored value must be the password followed by the login, compared
                // ignoring case, with no extra characters. For example, login "ANA" with password
                // "x1" matches a stored "X1ana".
                if (!string.IsNullOrWhiteSpace(usuarioContrasena) &&
                    usuarioContrasena.StartsWith(contrasena, StringComparison.OrdinalIgnoreCase) &&
                    usuarioContrasena.EndsWith(usuario, StringComparison.OrdinalIgnoreCase) &&
                    usuarioContrasena.Length == usuario.Length + contrasena.Length)
                {
                    _tieneRestriccionCompanias = false;

                    Autenticado = true;
                    Login = _usuario.IdUsuario;
                    Grupo = _usuario.IdGrupo;
                    NombreCompleto = _usuario.Descripcion;
                    RecibeReporteGerencial = _usuario.RecibeEmailGerencial;
                    VendedorAsignado = _usuario.AsignarVendedor;

                    autenticadoOK = true;
                }
            }
        }

        return autenticadoOK;
    }

    public async Task<bool> AutenticarPIN(MivonexSecurityContext context, int pin, CancellationToken cancellationToken = default)
    {
        bool autenticadoOk = false;
        Resetear();
        Usuarios usuario = await AbrirUsuario(context, pin, cancellationToken);
        if (usuario != null)
        {
            _tieneRestriccionCompanias = false;

            Autenticado = true;
            Login = usuario.IdUsuario;
            Grupo = usuario.IdGrupo;
            NombreCompleto = usuario.Descripcion;
            RecibeReporteGerencial = usuario.RecibeEmailGerencial;
            VendedorAsignado = usuario.AsignarVendedor;
            autenticadoOk = true;
        }

        return autenticadoOk;
    }

    public PermisoUsuario Permiso(MivonexSecurityContext context, ClavePermiso Clave)
    {
        // Keys marked SoloDef are never resolved and give null, so TienePermiso denies them to
        // every login except UsuarioMain.
        if (Clave.SoloDef) return null;

        // A change of Grupo since the last call empties the cache, so entries from another group
        // are never reused.
        if (_grupoPermisos != Grupo)
        {
            _permisos.Clear();
            _grupoPermisos = Grupo;
        }

        if (!_permisos.ContainsKey(Clave))
        {
            PermisoUsuario registro = DiccionarioPermisos.ObtenerPermiso(context, Clave, Grupo);
            // A missing permission is not cached, so it is looked up again on every call.
            if (registro == null) return null;
            _permisos.Add(Clave, registro);
        }
        return _permisos[Clave];
    }

    public bool TienePermiso(MivonexSecurityContext context, ClavePermiso clave)
    {

        // The UsuarioMain login, compared ignoring case, passes every check without any lookup.
        if (string.Compare(Login, USUARIO_MAIN, true) == 0) { return true; }

        PermisoUsuario permiso = Permiso(context, clave);
        if (permiso == null) return false;
        return permiso.Concedido;

    }

    public void CargarTodosLosPermisos(MivonexSecurityContext context, List<ClavePermiso> Listado)
    {
        // Clears the cache and resolves each key in order to prefill it. Keys with no grant stay
        // absent.
        _permisos.Clear();
        foreach (ClavePermiso clavePermiso in Listado)
        {
            Permiso(context, clavePermiso);
        }
    }
}
