/*
 * Carries what a client learns about a server: database instance, country, module, logged-in user,
 * workspaces, connection error and the capability set in Caps. Cap counts elements, and Cap<T>
 * keeps that count in step with its list and tracks a selected item. PrepararRequest reads the
 * selected CompaniaSede from Caps to stamp company and site codes onto outgoing requests.
 */
using PribeBex.Base.Interfaces;
using PribeBex.Base.Tipos;
using PribeBex.Base.Utils;
using PribeBex.Dto.Mivonex.Models;

namespace PribeBex.Base.Modelos.Mivonex.BO.Environment;

public class ServerInfo : IConsumeBaseDeDatos
{
    public Guid InstanciaDb { get; set; }
    public string CodigoPais { get; set; }
    public string Modulo { get; set; }
    public string NombreUsuarioPrincipal => UsuarioLogueado?.NombreCompleto;
    public DateTime Desde { get; set; }
    public int Dias { get; set; }
    /// <summary>
    /// Depends only on the user's full name being non-blank, not on UsuarioLogueado.Autenticado.
    /// False when no user is set.
    /// </summary>
    public bool HayUsuarioAutenticado => !string.IsNullOrWhiteSpace(NombreUsuarioPrincipal);
    public ExcepcionModel ErrorConexion { get; set; }

    public const int WORKSPACE_ANTAREPOCKET_ESTADIAS = 10000;
    public const int WORKSPACE_ANTAREPOCKET_RESTAURANTE = 20000;
    public const int WORKSPACE_ANTAREPOCKET_PRESTAMOS = 30000;
    public const int WORKSPACE_ANTAREPOCKET_INFORMES = 40000;
    public const int WORKSPACE_ANTAREPOCKET_VENTAS_PEDIDOS = 50000;
    public const int WORKSPACE_ANTAREPOCKET_HABLADOR = 60000;
    public const int WORKSPACE_ANTAREPOCKET_INVENTARIO_TOMAFISICA = 70000;
    public const int WORKSPACE_ANTAREPOCKET_INVENTARIO_SOLICITUDITEMAGREGAR = 80000;

    private List<Workspace> _workspaces;
    /// <summary>
    /// Created empty on first read, so callers can add to it without a null check.
    /// </summary>
    public List<Workspace> WorkSpaces { get => _workspaces ?? (_workspaces = new()); set => _workspaces = value; }

    public bool CargadoOk { get; set; }

    public Caps Caps { get; set; }

    public ServerInfo()
    {
    }

    /// <summary>
    /// Builds an instance that only records the connection failure. CargadoOk and the other fields
    /// keep their defaults.
    /// </summary>
    public ServerInfo(Exception e)
    {
        this.ErrorConexion = new(e);
    }

    /// <summary>
    /// Aplica la compañía y sede en la request
    /// </summary>
    public void PrepararRequest(RequestModelBase request)
    {
        // A null at any step along Caps, CompaniasSedes or Seleccionado leaves the request
        // unchanged.
        CompaniaSede EstabCompania = Caps?.CompaniasSedes?.Seleccionado;
        if (EstabCompania != null)
        {
            request.c = EstabCompania.CodigoCompania;
            request.s = EstabCompania.CodigoSede;
        }
    }

    public bool PaisEsVenezuela => Paises.EsVenezolano(CodigoPais);

    public UsuarioLogueado UsuarioLogueado { get; set; }
}

public class Cap
{
    /// <summary>
    /// Numero drives the flags: 0 makes all of them false, 1 makes Hay and HayUno true, and 2 or
    /// more makes Hay and HayVarios true.
    /// </summary>
    public int Numero { get; set; }

    public bool HayVarios => Numero > 1;

    public bool Hay => Numero > 0;

    public bool HayUno => Numero == 1;

    public Cap() { }

    public Cap(int numeroInicialElementos)
    {
        Numero = numeroInicialElementos;
    }
}

public class Cap<T> : Cap
{
    private List<T> _elementos;
    /// <summary>
    /// Assigning a list recounts Numero, but adding or removing items in place does not. Call
    /// ActualizarNumero afterwards.
    /// </summary>
    public List<T> Elementos
    {
        get { return _elementos; }
        set { _elementos = value; ActualizarNumero(); }
    }

    /// <summary>
    /// Seleccionado is independent of Elementos, and nothing checks that it belongs to the list.
    /// </summary>
    public T Seleccionado { get; set; }

    public bool HaySeleccionado => Seleccionado != null;

    public void ActualizarNumero()
    {
        // A null list counts as zero.
        Numero = _elementos?.Count ?? 0;
    }
}

public class CompaniaSede
{
    public string CodigoCompania { get; set; }

    public string NombreCompania { get; set; }

    public string CodigoSede { get; set; }

    public string NombreSede { get; set; }

    public string CodigoInventario { get; set; }

    public string NombreInventario { get; set; }

    public string CodigoGrupo { get; set; }

    public string NombreGrupo { get; set; }

    /// <summary>
    /// With NombreCompania "Norte" and NombreSede "Sur" this yields "Norte (Sur)". A blank site
    /// name yields just "Norte".
    /// </summary>
    public string Titulo => !string.IsNullOrWhiteSpace(NombreSede) ? NombreCompania + " (" + NombreSede + ")" : NombreCompania;
}

public class Caps
{
    /// <summary>
    /// Activa funcionalidad Varias Capas Precio
    /// En el información todo es en simple moneda base, por tanto, desactiva funcionalidad
    /// </summary>
    public bool VariasCapas { get; set; }

    /// <summary>
    /// Activa funcionalidad Varias Capas Unidad Venta
    /// En el información todo es en simple Unidad venta base, por tanto, desactiva funcionalidad
    /// </summary>
    public bool VariasUnidades { get; set; }

    public bool EsServidorNube { get; set; }
    public Cap Inventarios { get; set; }
    public Cap Almacenes { get; set; }
    public Cap ListasDePrecios { get; set; }

    /// <summary>
    /// En un servidor de datos, si este Cap tiene uno, deshabilitar Cap Establecimiento, si ese existe
    /// </summary>
    public Cap<CompaniaSede> CompaniasSedes { get; set; }
}

public class Workspace
{
    public int Id { get; set; }
    public string Modulo { get; set; }
    public DateTime Desde { get; set; }
    public int Dias { get; set; }
}

public class UsuarioLogueado
{
    public string Id { get; set; }

    public bool Autenticado { get; set; }
    public string ClienteAsignado { get; set; }
    /// <summary>
    /// Any non-null ClienteAsignado counts, including an empty string.
    /// </summary>
    public bool EsCliente => ClienteAsignado is not null;
    public string NombreCompleto { get; set; }
    public string ProveedorAsignado { get; set; }
    public int? TerceroAsignado { get; set; }
    public bool EsInvitado => !Autenticado;
    public bool EsTercero => TerceroAsignado.HasValue;
    public string Email { get; set; }
    public bool TieneUsuarioRegistrado { get; set; }
    public bool RecibeReporteGerencial { get; set; }
    public UsuarioLogueado()
    {
    }
}
