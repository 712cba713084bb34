/*
 * Abonados is a flat record of one line holder: identity and contact data, registration details,
 * device serials, state codes, billing amounts and several external ids, plus one navigation to
 * Codigos. It only holds data. No member computes or checks another, so values that describe the
 * same fact in two forms must be kept consistent by whoever sets them. Reference-type properties
 * start as null on a new instance.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class Abonados
{
    public int IdPlanilla { get; set; }
    public string IdAbonado { get; set; }
    public string Movil { get; set; }
    /// <summary>
    /// The byte? flags here and below accept null and any value from 0 to 255; the class does not
    /// restrict them to 0 and 1.
    /// </summary>
    public byte? TipoLinea { get; set; }
    public byte? EsActualizacion { get; set; }
    /// <summary>
    /// FechaAdquisicionLinea and the day, month and year ints after it are stored separately, and
    /// setting one does not update the others. Writing day 15 of month 3 into the DateTime does not
    /// fill DiaAdquisicionLinea or MesAdquisicionLinea.
    /// </summary>
    public DateTime? FechaAdquisicionLinea { get; set; }
    public int? DiaAdquisicionLinea { get; set; }
    public int? MesAdquisicionLinea { get; set; }
    public int? AnoAdquisicionLinea { get; set; }
    public string NombreAbonado { get; set; }
    public byte? Persona { get; set; }
    public byte? PntipoDocumento { get; set; }
    public string Pndocumento { get; set; }
    public string PntelefonoHab { get; set; }
    public string PntelefonoTrab { get; set; }
    public string Pndireccion { get; set; }
    public string Pjrif { get; set; }
    public string PjinscritaRm { get; set; }
    public string Pjcircunscripcion { get; set; }
    /// <summary>
    /// PjfechaInscripcion and the three int parts that follow repeat the same split as the
    /// acquisition date, again with no syncing; FrmMesInscripcion is a separate string beside the
    /// int month.
    /// </summary>
    public DateTime? PjfechaInscripcion { get; set; }
    public int? PjdiaInscripcion { get; set; }
    public int? PjmesInscripcion { get; set; }
    public int? PjanoInscripcion { get; set; }
    public string PjbajoNro { get; set; }
    public string Pjtomo { get; set; }
    public string PjdomicilioInscripcion { get; set; }
    public string PjdireccionEmpresa { get; set; }
    public string Pjrepresentante { get; set; }
    public byte? PjtipoDocument { get; set; }
    public string Pjdocumento { get; set; }
    public string PjactuaEn { get; set; }
    public string Pjfacultado { get; set; }
    public string PjtelefonoEmp { get; set; }
    public string PjtelefonoRepresent { get; set; }
    public byte? CopiaCedula { get; set; }
    public byte? CopiaRif { get; set; }
    public byte? CopiaRegistro { get; set; }
    public string FrmMesInscripcion { get; set; }
    public string Vendedor { get; set; }
    public DateTime? FechaActualizacion { get; set; }
    public string IdCodigo { get; set; }
    /// <summary>
    /// The Hex and Dec serials are two independent strings and neither is derived from the other
    /// here; the same holds for the old-device pair further down.
    /// </summary>
    public string SerialEquipoHex { get; set; }
    public string SerialEquipoDec { get; set; }
    /// <summary>
    /// EstadoActual and EstadoAnterior, each with its own date, are plain fields; nothing here
    /// moves the current state into the previous one when it changes.
    /// </summary>
    public int? EstadoActual { get; set; }
    public DateTime? FechaEstadoActual { get; set; }
    public int? EstadoAnterior { get; set; }
    public DateTime? FechaEstadoAnterior { get; set; }
    public int? AntCodigoVenta { get; set; }
    public byte? Activo { get; set; }
    public int? NumeroRequerimiento { get; set; }
    public string NumeroCuenta { get; set; }
    public int? DiaCorte { get; set; }
    public int? OrigenEquipo { get; set; }
    public string CodigoEquipoSyretro { get; set; }
    public string DescripcionEquipo { get; set; }
    public string RealizadoPor { get; set; }
    public DateTime? PnfechaNacimiento { get; set; }
    public string Dbdesde { get; set; }
    public string SincDesde { get; set; }
    public string SincHacia { get; set; }

    public int? Telefonia { get; set; }
    public int? IdPlanillaForanea { get; set; }
    public string IdTipoActivacion { get; set; }
    public string IdDestinoActivacion { get; set; }
    public string SerialEquipoViejoDec { get; set; }
    public string SerialEquipoViejoHex { get; set; }
    public byte? PlanillaImpresa { get; set; }
    public byte? PosicionLineaActivada { get; set; }
    public int? OrigenEquipoC { get; set; }
    public string DescripcionViejoEquipo { get; set; }
    public byte? LineaNuevaGenerada { get; set; }
    public string BioHuella { get; set; }
    public byte? EsComplemento { get; set; }
    public int? Tecnologia { get; set; }
    public string CodigosSim { get; set; }
    public string CodigoBarra { get; set; }
    public string CodigoSimanterior { get; set; }
    public string CodigoPlan { get; set; }
    public string CodigoPromocion { get; set; }
    public string TipoEquipo { get; set; }
    /// <summary>
    /// From here on several members are non-nullable value types, so a new instance carries 0, 0m
    /// or false rather than null until they are assigned.
    /// </summary>
    public byte RequiereFacturacion { get; set; }
    public decimal ServicioFacturableMonto { get; set; }
    public decimal ServicioFacturableImpuesto { get; set; }
    public int ServicioFacturableClaseI { get; set; }
    public byte ServicioFacturableExento { get; set; }
    public bool AuditadoSyretro { get; set; }
    public byte OrigenActivacion { get; set; }
    public bool Parcial { get; set; }
    public long SpcustId { get; set; }
    public long SpacctId { get; set; }
    public long SpsubId { get; set; }

    /// <summary>
    /// Virtual navigation to Codigos; because it is virtual, a derived proxy type can override it.
    /// </summary>
    public virtual Codigos IdCodigoNavigation { get; set; }
    
}
