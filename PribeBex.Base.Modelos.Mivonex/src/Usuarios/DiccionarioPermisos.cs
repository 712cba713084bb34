/*
 * Keeps an in-memory copy of the permission, group-delegation and module tables from a
 * MivonexSecurityContext, and resolves whether a group holds a numbered permission in a module.
 * The tables are loaded on the first lookup and then reused. A resolved grant is returned as a
 * PermisoUsuario that records its own two-hour expiry.
 */
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.Usuarios;

public class DiccionarioPermisos : ObjetoNegocioMivonexBase
{
    private List<Permisos> _tablaPermisos;
    private List<DetalleArbol> _tablaDetalleArbol;
    private List<GruposPermisos> _tablaPermisosGrupos;

    private bool _cacheCargado;

    /// <summary>
    /// Loads all three tables only on the first call or when forzar is true. AsNoTracking keeps the
    /// rows out of the context's change tracker. Returns true once any load has happened.
    /// </summary>
    public bool RefrescarCache(MivonexSecurityContext context, bool forzar = false)
    {
        if (!_cacheCargado | forzar)
        {
            _tablaPermisos = [.. context.Permisos.AsNoTracking()];
            _tablaPermisosGrupos = [.. context.GruposPermisos.AsNoTracking()];
            _tablaDetalleArbol = [.. context.DetalleArbol.AsNoTracking()];
            _cacheCargado = true;
        }

        return _cacheCargado;
    }

    public PermisoUsuario ObtenerPermiso(MivonexSecurityContext context, ClavePermiso clavePermiso, string grupo)
    {
        PermisoUsuario permisoUsuario = null;
        if (RefrescarCache(context))
        {
            DetalleArbol modulo = _tablaDetalleArbol.FirstOrDefault(x => x.IdCategoria == clavePermiso.Numero && x.IdModulo == clavePermiso.Modulo);
            Permisos registroPermiso = _tablaPermisos.FirstOrDefault(x => x.Permiso == clavePermiso.Numero && x.IdGrupo == grupo && x.GrupoCliente == UsuarioDbMivonex.UsuarioMain);

            // With no direct row, the delegations from grupo are walked in list order. TrueForAll
            // stops at the first delegate group whose row is found, and that row is left in
            // registroPermiso. For example, with delegates A then B where only B has the row,
            // registroPermiso comes from B.
            if (registroPermiso == null)
            {
                _tablaPermisosGrupos.Where(p => p.GrupoPunto == UsuarioDbMivonex.UsuarioMain && p.GrupoOrigen == grupo).ToList()
                    .TrueForAll(ta => (registroPermiso = _tablaPermisos.Where(x => x.Permiso == clavePermiso.Numero && x.IdGrupo == ta.GrupoDelegado && x.GrupoCliente == UsuarioDbMivonex.UsuarioMain).FirstOrDefault()) == null);
            }

            // Both a module row and a permission row are required; otherwise null is returned. Any
            // object built here therefore has Concedido set to true.
            if (modulo != null && registroPermiso != null)
            {
                permisoUsuario = new PermisoUsuario(clavePermiso.Numero, clavePermiso.Modulo, modulo.Nombre, registroPermiso != null);
            }
        }

        return permisoUsuario;
    }
}

public class PermisoUsuario
{
    public PermisoUsuario(int codigoPermiso, string moduloPermiso, string descripcion, bool concedido)
    {
        CodigoPermiso = codigoPermiso;
        ModuloPermiso = moduloPermiso;
        Descripcion = descripcion;
        Concedido = concedido;
        ExpiraCache = DateTime.Now.AddHours(2);
    }

    public int CodigoPermiso { get; }

    public bool Concedido { get; }

    public string Descripcion { get; }

    public bool Expirado => ExpiraCache <= DateTime.Now;

    public DateTime ExpiraCache { get; }

    public string ModuloPermiso { get; }
}
