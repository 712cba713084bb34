/*
 * Represents one staff member. It keeps identity and contact data, birth date, marital status,
 * sex, soft-deletion fields, job title, accounting and attendance flags, balance and ageing
 * figures, and links to a related client or supplier. Many collections gather the records tied to
 * the person across sales, purchases, payroll, services, appointments, cash and inventory
 * movements, commissions, site assignments and zones. Several related types appear in two
 * collections, one for each role the person plays in that record.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Personal
{
    public string IdPersonal { get; set; } = null!;

    /// <summary>
    /// Nombre del Personal
    /// </summary>
    public string Nombre { get; set; } = null!;

    /// <summary>
    /// Dirección de Habitación
    /// </summary>
    public string? Direccion { get; set; }

    /// <summary>
    /// Telefono(s) del Personal
    /// </summary>
    public string? Telefonos { get; set; }

    /// <summary>
    /// Correo electrónico del Usuario
    /// </summary>
    public string? Email { get; set; }

    public string? BioHuella { get; set; }

    public string? Cedula { get; set; }

    /// <summary>
    /// Numero is a nullable int kept apart from the string key IdPersonal, so a staff record can
    /// exist without it.
    /// </summary>
    public int? Numero { get; set; }

    /// <summary>
    /// Indica una fecha de nacimiento
    /// </summary>
    public DateTime? FechaNacimiento { get; set; }

    /// <summary>
    /// Indica si uso zurdo (para seleccionar en formas la mano primaria) - 0 Es default
    /// </summary>
    public byte Zurdo { get; set; }

    /// <summary>
    /// 0 Soltero(a)
    /// 1 Casado(a)
    /// 2 Viudo(a)
    /// 3 Divorciado(a)
    /// 4 Otro
    /// </summary>
    public int EstadoCivil { get; set; }

    /// <summary>
    /// 0 No eliminado - Visible
    /// 1 Eliminado
    /// </summary>
    public byte Oculto { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// OcultoPor, OcultoFecha and OcultoDesde are nullable, and nothing in this class sets them
    /// together with Oculto, so a visible row can leave them null.
    /// </summary>
    public string? OcultoPor { get; set; }

    public DateTime? OcultoFecha { get; set; }

    public string? OcultoDesde { get; set; }

    public string? Cargo { get; set; }

    /// <summary>
    /// Si está a Uno indica que el personal se le ha asignado una cuenta contable de tipo P como Empleado
    /// </summary>
    public bool AsignarCuentaContable { get; set; }

    /// <summary>
    /// Saldo and the three SaldoVencido buckets are stored values and are not computed from other
    /// members here. They hold whatever was last written to them, and HayQueActualizarSaldo and
    /// FechaSaldoActualizado sit beside them.
    /// </summary>
    public decimal? Saldo { get; set; }

    public decimal? SaldoVencido { get; set; }

    public decimal? SaldoVencido30 { get; set; }

    public decimal? SaldoVencido60 { get; set; }

    public decimal? SaldoVencido90 { get; set; }

    /// <summary>
    /// This flag is a byte rather than a bool and starts at zero on a new instance.
    /// </summary>
    public byte HayQueActualizarSaldo { get; set; }

    public DateTime? FechaUltimoPago { get; set; }

    public DateTime? FechaSaldoActualizado { get; set; }

    /// <summary>
    /// SexoMasculino is a non-nullable bool, so a new instance starts with it false.
    /// </summary>
    public bool SexoMasculino { get; set; }

    /// <summary>
    /// ClienteRelacionado and ProveedorRelacionado are plain nullable strings, with no reference
    /// property declared beside them in this class.
    /// </summary>
    public string? ClienteRelacionado { get; set; }

    public string? ProveedorRelacionado { get; set; }

    /// <summary>
    /// Incluir en el control de asistencia
    /// </summary>
    public bool IncluirEnControlDeAsistencia { get; set; }

    /// <summary>
    /// The WhatsApp prefix and number are stored separately, so code that needs the full number has
    /// to join the two.
    /// </summary>
    public string? WhatsAppPrefijo { get; set; }

    public string? WhatsAppNumero { get; set; }

    /// <summary>
    /// IdAmbiente is a collection of Ambientes despite its singular name, the same shape as
    /// Pantallas.IdGrupo.
    /// </summary>
    public virtual ICollection<Ambientes> IdAmbiente { get; set; } = new List<Ambientes>();

    public virtual ICollection<AsientosContablesDetalle> AsientosContablesDetalle { get; set; } = new List<AsientosContablesDetalle>();

    public virtual ICollection<BonificacionesPersonal> BonificacionesPersonal { get; set; } = new List<BonificacionesPersonal>();

    public virtual ICollection<CobrosReportados> CobrosReportados { get; set; } = new List<CobrosReportados>();

    public virtual ICollection<Compras> Compras { get; set; } = new List<Compras>();

    public virtual ICollection<CuentasBancosClientesProveedoresPersonal> CuentasBancosClientesProveedoresPersonal { get; set; } = new List<CuentasBancosClientesProveedoresPersonal>();

    public virtual ICollection<CuentasBancosTerceros> CuentasBancosTerceros { get; set; } = new List<CuentasBancosTerceros>();

    public virtual ICollection<Departamentos> Departamentos { get; set; } = new List<Departamentos>();

    public virtual ICollection<ErnCitas> ErnCitas { get; set; } = new List<ErnCitas>();

    public virtual ICollection<ErnPlanesDeTratamiento> ErnPlanesDeTratamiento { get; set; } = new List<ErnPlanesDeTratamiento>();

    public virtual ICollection<Financiamientos> Financiamientos { get; set; } = new List<Financiamientos>();

    /// <summary>
    /// GaaEstadias appears twice, once for PersonalEntrega and once for PersonalRecibe. A query for
    /// the person's stays has to pick the collection that matches the role it wants.
    /// </summary>
    public virtual ICollection<GaaEstadias> GaaEstadiasPersonalEntregaNavigation { get; set; } = new List<GaaEstadias>();

    public virtual ICollection<GaaEstadias> GaaEstadiasPersonalRecibeNavigation { get; set; } = new List<GaaEstadias>();

    public virtual ICollection<ItemServicios> ItemServicios { get; set; } = new List<ItemServicios>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<MovimientoInventarioAServidores> MovimientoInventarioAServidores { get; set; } = new List<MovimientoInventarioAServidores>();

    public virtual ICollection<NbeDefinicionesNominaPersonal> NbeDefinicionesNominaPersonal { get; set; } = new List<NbeDefinicionesNominaPersonal>();

    public virtual ICollection<NbeJornadas> NbeJornadas { get; set; } = new List<NbeJornadas>();

    public virtual ICollection<NbeTurnosPersonal> NbeTurnosPersonal { get; set; } = new List<NbeTurnosPersonal>();

    /// <summary>
    /// OrdenDePago is split the same way: one collection for the collector or payer role and one
    /// for IdPersonal.
    /// </summary>
    public virtual ICollection<OrdenDePago> OrdenDePagoCobradorPagadorNavigation { get; set; } = new List<OrdenDePago>();

    public virtual ICollection<OrdenDePago> OrdenDePagoIdPersonalNavigation { get; set; } = new List<OrdenDePago>();

    public virtual ICollection<OrdenServicios> OrdenServicios { get; set; } = new List<OrdenServicios>();

    /// <summary>
    /// This collection is the reverse side of PagosComisiones.IdPersonalNavigation.
    /// </summary>
    public virtual ICollection<PagosComisiones> PagosComisiones { get; set; } = new List<PagosComisiones>();

    public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSede { get; set; } = new List<PersonalCompaniaSede>();

    public virtual ICollection<PersonalZonas> PersonalZonas { get; set; } = new List<PersonalZonas>();

    public virtual ICollection<RolesServicioPersonal> RolesServicioPersonal { get; set; } = new List<RolesServicioPersonal>();

    public virtual ICollection<SaldosPersonal> SaldosPersonal { get; set; } = new List<SaldosPersonal>();

    /// <summary>
    /// Usuarios is a collection, so one staff record can be linked to several user accounts.
    /// </summary>
    public virtual ICollection<Usuarios> Usuarios { get; set; } = new List<Usuarios>();

    /// <summary>
    /// Ventas is split into the user role and the transport role, so a sale can appear under both
    /// for different people.
    /// </summary>
    public virtual ICollection<Ventas> VentasIdUsuarioNavigation { get; set; } = new List<Ventas>();

    public virtual ICollection<Ventas> VentasTransportistaNavigation { get; set; } = new List<Ventas>();
}
