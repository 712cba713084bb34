/*
 * Holds one department's settings: byte, bool, int and decimal values for serials, minimums,
 * services, liquor, tariffs, layers and inventory, plus references to related classes, masks,
 * roles, staff, items and price lists.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Departamentos
{
    public string IdDepartamento { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// RequerirSeriales and RequerirReglasSeriales are ints, not flags, so they can hold more than
    /// two states.
    /// </summary>
    public int RequerirSeriales { get; set; }

    public int RequerirReglasSeriales { get; set; }

    /// <summary>
    /// Switches in this class mix byte and bool types; a byte can hold 0 to 255, so code reading
    /// them must treat each one as it is declared.
    /// </summary>
    public byte SolicitarCategoriaTransaccion { get; set; }

    public byte ObligarCategoriaTransaccion { get; set; }

    public byte CalcularMinimos { get; set; }

    public int DiasCalculoPromedio { get; set; }

    /// <summary>
    /// DiasCalculoPromedio, DiasMinimo1 and DiasMinimo2 are plain ints with no range check here, so
    /// zero or negative values can be stored.
    /// </summary>
    public int DiasMinimo1 { get; set; }

    public int DiasMinimo2 { get; set; }

    public int MaxCantidadRenglonVenta { get; set; }

    public byte EsServicio { get; set; }

    public int ServicioModo { get; set; }

    public decimal ServicioMonto { get; set; }

    public int ServicioMaximoServidores { get; set; }

    public byte ServicioRequiereFechaInicio { get; set; }

    public byte ServicioRequiereFechaFin { get; set; }

    public byte UsoInterno { get; set; }

    /// <summary>
    /// The three Empaque fields are nullable, so a department may have no packaging data at all.
    /// </summary>
    public byte? EsEmpaquePredeterminar { get; set; }

    public int? EmpaqueUnidades { get; set; }

    public string? EmpaqueidUnidad { get; set; }

    /// <summary>
    /// ClaseI is a required int with no reference property; only the optional ClaseDepartamento
    /// string has one, ClaseDepartamentoNavigation.
    /// </summary>
    public int ClaseI { get; set; }

    public string? ClaseDepartamento { get; set; }

    public string? ServicioMascara { get; set; }

    public byte[]? Rwvs { get; set; }

    public bool ServicioEsCredito { get; set; }

    public int PrioridadFacturacion { get; set; }

    public decimal ServicioDeducirTdc { get; set; }

    public byte ServicioRequiereInsumos { get; set; }

    public byte ServicioRequiereFinanciamiento { get; set; }

    public string? RotuloSerial { get; set; }

    public string? SerialesMascara { get; set; }

    public byte SonLicores { get; set; }

    public decimal LicoresAlicuotaIal { get; set; }

    public byte LicoresImportado { get; set; }

    public int? LicoresClasificacion { get; set; }

    public string? ServicioServidorPredeterminado { get; set; }

    public string? ServicioRolPredeterminado { get; set; }

    public string? ImpCodigoArancelario { get; set; }

    public byte Bloqueado { get; set; }

    public decimal TasaArancelActual { get; set; }

    public byte ServicioEsCambioDeItems { get; set; }

    public bool AsignarCuentaContable { get; set; }

    public string? ServicioPieDocumento { get; set; }

    public decimal PorcentajeCap { get; set; }

    public int NumeroSerialesComplementarios { get; set; }

    public bool AplicaCapas { get; set; }

    public bool AplicaCapasPerecedero { get; set; }

    public bool AplicaCapasObligarEtiqueta { get; set; }

    public bool EsEnvase { get; set; }

    public bool InventarioAplicaMerma { get; set; }

    public bool EsProducto { get; set; }

    public bool ImpuestoIvaPercibido { get; set; }

    public bool ServicioPermitirDecimales { get; set; }

    public bool PermitirPrecioCero { get; set; }

    public bool PermitirInventarioNegativo { get; set; }

    public int ModoCalculoPorcentajeCap { get; set; }

    public virtual ClasesDepartamentos? ClaseDepartamentoNavigation { get; set; }

    public virtual ICollection<DepartamentosCompanias> DepartamentosCompanias { get; set; } = new List<DepartamentosCompanias>();

    /// <summary>
    /// Two collections of the same type, one per Departamentos reference in
    /// DepartamentosRestriccionVenta: rows where this department is the restricted one, and rows
    /// where it is the required one.
    /// </summary>
    public virtual ICollection<DepartamentosRestriccionVenta> DepartamentosRestriccionVentaIdDepartamentoNavigation { get; set; } = new List<DepartamentosRestriccionVenta>();

    public virtual ICollection<DepartamentosRestriccionVenta> DepartamentosRestriccionVentaIdDepartamentoRequeridoNavigation { get; set; } = new List<DepartamentosRestriccionVenta>();

    public virtual ICollection<DepartamentosRoles> DepartamentosRoles { get; set; } = new List<DepartamentosRoles>();

    /// <summary>
    /// Every collection here starts as an empty list on a new instance, so adding entries needs no
    /// null check.
    /// </summary>
    public virtual ICollection<Items> Items { get; set; } = new List<Items>();

    public virtual ICollection<ListaDePreciosDepartamentos> ListaDePreciosDepartamentos { get; set; } = new List<ListaDePreciosDepartamentos>();

    public virtual ICollection<ListaDePreciosVirtualDepartamentosMarcas> ListaDePreciosVirtualDepartamentosMarcas { get; set; } = new List<ListaDePreciosVirtualDepartamentosMarcas>();

    public virtual ImpCodArancel? ImpCodigoArancelarioNavigation { get; set; }

    public virtual TablaIalclasificacion? LicoresClasificacionNavigation { get; set; }

    public virtual ICollection<MaterialTecnico> MaterialTecnico { get; set; } = new List<MaterialTecnico>();

    /// <summary>
    /// Two MascarasServicios references kept apart by name, SerialesMascaraNavigation and
    /// ServicioMascaraNavigation, each nullable like its string field.
    /// </summary>
    public virtual MascarasServicios? SerialesMascaraNavigation { get; set; }

    public virtual MascarasServicios? ServicioMascaraNavigation { get; set; }

    public virtual RolesServicio? ServicioRolPredeterminadoNavigation { get; set; }

    public virtual Personal? ServicioServidorPredeterminadoNavigation { get; set; }

    public virtual ICollection<TablaComisionesDepartamentos> TablaComisionesDepartamentos { get; set; } = new List<TablaComisionesDepartamentos>();
}
