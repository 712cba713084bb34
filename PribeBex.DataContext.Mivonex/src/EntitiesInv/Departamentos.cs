/*
 * Describes a department as a set of stored settings. These cover serial rules, minimum-stock
 * calculation, service behaviour, packaging defaults, liquor and customs data, layer handling,
 * price and stock permissions, and a numbering prefix. It links to its Items, its command areas, a
 * Pos03Botones entry and a default Personal. The class holds settings only; the code reading a
 * department decides what each switch does.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class Departamentos
{
    public string IdDepartamento { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public int RequerirSeriales { get; set; }

    public int RequerirReglasSeriales { get; set; }

    public byte SolicitarCategoriaTransaccion { get; set; }

    public byte ObligarCategoriaTransaccion { get; set; }

    /// <summary>
    /// CalcularMinimos and the three day counts below are separate fields. The class neither
    /// requires the counts when the flag is set nor clears them when it is not.
    /// </summary>
    public byte CalcularMinimos { get; set; }

    public int DiasCalculoPromedio { get; set; }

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
    /// EsEmpaquePredeterminar and EmpaqueUnidades are nullable while EmpaqueidUnidad is a
    /// non-nullable string, so a department can carry a unit id with no packaging values.
    /// </summary>
    public byte? EsEmpaquePredeterminar { get; set; }

    public int? EmpaqueUnidades { get; set; }

    public string EmpaqueidUnidad { get; set; } = null!;

    public int ClaseI { get; set; }

    public string? ClaseDepartamento { get; set; }

    public string ServicioMascara { get; set; } = null!;

    /// <summary>
    /// Byte array that starts null despite its type; nothing here fills it.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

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

    /// <summary>
    /// This holds the id text, and ServicioServidorPredeterminadoNavigation holds the Personal
    /// object; changing one leaves the other as it was.
    /// </summary>
    public string? ServicioServidorPredeterminado { get; set; }

    public string? ServicioRolPredeterminado { get; set; }

    public string ImpCodigoArancelario { get; set; } = null!;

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

    /// <summary>
    /// PrefijoAsignado and PrefijoAsignadoNumero are independent, and this class does not advance
    /// the number.
    /// </summary>
    public string? PrefijoAsignado { get; set; }

    public int PrefijoAsignadoNumero { get; set; }

    public int? PublicacionCarpetaCategoria { get; set; }

    public string? PublicacionCarpetaAmbiente { get; set; }

    public virtual ICollection<DepartamentosAreasComanda> DepartamentosAreasComanda { get; set; } = new List<DepartamentosAreasComanda>();

    /// <summary>
    /// Starts as an empty list, so items can be added to a new department without a null check.
    /// </summary>
    public virtual ICollection<Items> Items { get; set; } = new List<Items>();

    public virtual Pos03Botones? Pos03Botones { get; set; }

    public virtual Personal? ServicioServidorPredeterminadoNavigation { get; set; }
}
