/*
 * Maps a customer row for Entity Framework Core. Annotations set the key, maximum text lengths and
 * SQL Server column types, and navigation properties tie the customer to a zone, a group, an
 * assigned price list and many dependent tables. Credit terms, balances, aging amounts, contact
 * data and groups of prefixed fields (Mp, P3, B2b) all sit side by side on one row. WhatsApp is
 * the only computed member; every other member maps to a column or a relationship.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PribeBex.DataContext.Mivonex.Entities;

public class Clientes
{
    /// <summary>
    /// Computed on each read from WhatsAppPrefijo and WhatsAppNumero, with no setter or backing
    /// field. It is null only when the number is null. A null prefix concatenates as an empty
    /// string, so prefix "12" with number "3456" gives "+123456", and a missing prefix gives
    /// "+3456". No separator is inserted and no characters are checked.
    /// </summary>
    public string? WhatsApp => WhatsAppNumero != null ? "+" + WhatsAppPrefijo + WhatsAppNumero : null;
    
    /// <summary>
    /// Primary key, at most 10 characters. The null! initializer only silences nullable warnings,
    /// so a new instance holds null until this is assigned.
    /// </summary>
    [Key]
    [StringLength(10)]
    public string IdCliente { get; set; } = null!;

    [StringLength(250)]
    public string Descripcion { get; set; } = null!;

    [StringLength(25)]
    public string? Rif { get; set; }

    [StringLength(70)]
    public string? Representante { get; set; }

    [StringLength(250)]
    public string? Direccion { get; set; }

    [StringLength(30)]
    public string? Telefonos { get; set; }

    [StringLength(30)]
    public string? Fax { get; set; }

    public int DiasCredito { get; set; }

    public int DiasTolerancia { get; set; }

    /// <summary>
    /// money is SQL Server's fixed-point type with four decimal places, so stored values keep at
    /// most four decimals.
    /// </summary>
    [Column(TypeName = "money")]
    public decimal LimiteCredito { get; set; }

    [StringLength(400)]
    public string? Observaciones { get; set; }

    [StringLength(50)]
    public string? Email { get; set; }

    public int TipoCliente { get; set; }

    [StringLength(10)]
    public string? IdZona { get; set; }

    [StringLength(10)]
    public string? IdDepositoMvg { get; set; }

    public byte PersoneriaCliente { get; set; }

    [StringLength(10)]
    public string? VendedorPredeterminado { get; set; }

    [Column(TypeName = "money")]
    public decimal? Saldo { get; set; }

    [StringLength(5)]
    public string? EsquemaRetencion { get; set; }

    public int? MpUltimaPlanilla { get; set; }

    [StringLength(17)]
    public string? MpSerialEquipo { get; set; }

    [StringLength(17)]
    public string? MpUltimoMovilAsignado { get; set; }

    [StringLength(300)]
    public string? MpObservacionesModalidad { get; set; }

    /// <summary>
    /// A byte rather than a bool, so the column can hold any value from 0 to 255. Code that tests
    /// it compares numbers instead of reading true or false.
    /// </summary>
    public byte Activo { get; set; }

    [StringLength(30)]
    public string? P3NumeroCuenta { get; set; }

    public int? P3FechaCorte { get; set; }

    [StringLength(100)]
    public string? P3PersonaContacto { get; set; }

    public int? P3CantidadLineas { get; set; }

    [StringLength(5)]
    public string? IdEstado { get; set; }

    [StringLength(8)]
    public string? IdCiudad { get; set; }

    [Column(TypeName = "money")]
    public decimal? PctRegalia { get; set; }

    [StringLength(150)]
    public string? B2bLista1 { get; set; }

    [Column(TypeName = "money")]
    public decimal? B2bPctRegalia { get; set; }

    public byte? B2bZonaLibre { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? B2bUltimaConexion { get; set; }

    [StringLength(20)]
    public string? B2bGrupoSeguridad { get; set; }

    public byte? FranquiciadoActivo { get; set; }

    [Column(TypeName = "smalldatetime")]
    public DateTime? FechaInicio { get; set; }

    public int? DomicilioCliente { get; set; }

    [StringLength(10)]
    public string? IdGrupoCliente { get; set; }

    /// <summary>
    /// Stored as decimal(18, 6) with six decimals, unlike the money columns SaldoVencido30, 60 and
    /// 90 below, which keep four. Sums across them mix scales.
    /// </summary>
    [Column(TypeName = "decimal(18, 6)")]
    public decimal? SaldoVencido { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? FechaSaldoActualizado { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? FechaUltimoPago { get; set; }

    public byte? HayQueActualizarSaldo { get; set; }

    [Column(TypeName = "money")]
    public decimal? SaldoVencido30 { get; set; }

    [Column(TypeName = "money")]
    public decimal? SaldoVencido60 { get; set; }

    [Column(TypeName = "money")]
    public decimal? SaldoVencido90 { get; set; }

    public byte? AwebpermitirPedidos { get; set; }

    public byte FacturarPuertoLibre { get; set; }

    /// <summary>
    /// [Timestamp] on a byte array maps to a SQL Server rowversion column that the database changes
    /// on every update. EF Core uses it as a concurrency token, so saving a customer that was
    /// loaded before another update throws DbUpdateConcurrencyException instead of overwriting that
    /// update.
    /// </summary>
    [Timestamp]
    public byte[]? Rwvs { get; set; }

    [StringLength(10)]
    public string? ModificadoPor { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? ModificadoFecha { get; set; }

    [StringLength(100)]
    public string? PersonaContacto { get; set; }

    public int? IdLoteTransporte { get; set; }

    public bool AsignarCuentaContable { get; set; }

    [StringLength(256)]
    public string? Referencia { get; set; }

    /// <summary>
    /// Stored with two decimals and never null, while the related Por and Fecha columns below are
    /// nullable. Nothing in the class keeps the three in step.
    /// </summary>
    [Column(TypeName = "decimal(18, 2)")]
    public decimal AutorizarPorcentajeDescuento { get; set; }

    [StringLength(10)]
    public string? AutorizarPorcentajeDescuentoPor { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? AutorizarPorcentajeDescuentoFecha { get; set; }

    [StringLength(10)]
    public string? PersonalAsignado { get; set; }

    /// <summary>
    /// Up to 4 characters. WhatsApp prepends the + itself, so a value that already starts with +
    /// would come out as "++".
    /// </summary>
    [StringLength(4)]
    public string? WhatsAppPrefijo { get; set; }

    /// <summary>
    /// When this is null, WhatsApp is null even if a prefix is set.
    /// </summary>
    [StringLength(15)]
    public string? WhatsAppNumero { get; set; }

    public bool EsInstitucionEstatal { get; set; }

    public bool DatosIncompletos { get; set; }

    [StringLength(10)]
    public string? ListaDePreciosAsignada { get; set; }

    [StringLength(20)]
    public string? TaxExemptionNumber { get; set; }

    /// <summary>
    /// Each collection starts as an empty List, so children can be added to a new customer without
    /// a null check. Being virtual lets EF Core lazy-loading proxies override them when that
    /// feature is enabled; otherwise they hold only what has been loaded or attached.
    /// </summary>
    public virtual ICollection<Aseguradoras> Aseguradoras { get; set; } = new List<Aseguradoras>();

    public virtual ICollection<AsientosContablesDetalle> AsientosContablesDetalle { get; set; } = new List<AsientosContablesDetalle>();

    public virtual ICollection<ClientesCompanias> ClientesCompanias { get; set; } = new List<ClientesCompanias>();

    public virtual ICollection<ClientesCompaniasSede> ClientesCompaniasSede { get; set; } = new List<ClientesCompaniasSede>();

    public virtual ICollection<ClientesPacientes> ClientesPacientes { get; set; } = new List<ClientesPacientes>();

    public virtual ICollection<ClientesRecordatorioFidelizacion> ClientesRecordatorioFidelizacion { get; set; } = new List<ClientesRecordatorioFidelizacion>();

    public virtual ICollection<ClientesSedes> ClientesSedes { get; set; } = new List<ClientesSedes>();

    public virtual ICollection<ClientesTokens> ClientesTokens { get; set; } = new List<ClientesTokens>();

    public virtual ICollection<CobrosReportados> CobrosReportados { get; set; } = new List<CobrosReportados>();

    public virtual ICollection<CuentasBancosClientesProveedoresPersonal> CuentasBancosClientesProveedoresPersonal { get; set; } = new List<CuentasBancosClientesProveedoresPersonal>();

    public virtual ICollection<CuentasBancosTerceros> CuentasBancosTerceros { get; set; } = new List<CuentasBancosTerceros>();

    public virtual ICollection<DatosClientesB2b> DatosClientesB2b { get; set; } = new List<DatosClientesB2b>();

    public virtual ICollection<Depositos> Depositos { get; set; } = new List<Depositos>();

    public virtual ICollection<ErnCitas> ErnCitas { get; set; } = new List<ErnCitas>();

    public virtual ICollection<Financiamientos> Financiamientos { get; set; } = new List<Financiamientos>();

    public virtual ICollection<GaaContratosClientes> GaaContratosClientes { get; set; } = new List<GaaContratosClientes>();

    public virtual ICollection<GaaInmuebles> GaaInmuebles { get; set; } = new List<GaaInmuebles>();

    public virtual ICollection<GaaInmueblesLocales> GaaInmueblesLocales { get; set; } = new List<GaaInmueblesLocales>();

    public virtual ICollection<GaaMandatosAdministracion> GaaMandatosAdministracion { get; set; } = new List<GaaMandatosAdministracion>();

    public virtual ICollection<ListaDePreciosClientes> ListaDePreciosClientes { get; set; } = new List<ListaDePreciosClientes>();

    public virtual ICollection<Meliordenes> Meliordenes { get; set; } = new List<Meliordenes>();

    public virtual ICollection<MovimientoInventarioAKardeX> MovimientoInventarioAKardeX { get; set; } = new List<MovimientoInventarioAKardeX>();

    public virtual ICollection<OrdenDePago> OrdenDePago { get; set; } = new List<OrdenDePago>();

    public virtual ICollection<OrdenServicios> OrdenServicios { get; set; } = new List<OrdenServicios>();

    public virtual ICollection<PagosCuenta> PagosCuenta { get; set; } = new List<PagosCuenta>();

    public virtual ICollection<SaldosClientes> SaldosClientes { get; set; } = new List<SaldosClientes>();

    /// <summary>
    /// Declared nullable, so a customer can exist with no group, zone or price list. Each of these
    /// three references stays null until the related row is loaded.
    /// </summary>
    public virtual GruposClientes? IdGrupoClienteNavigation { get; set; }

    public virtual Zonas? IdZonaNavigation { get; set; }

    public virtual ListaDePrecios? ListaDePreciosAsignadaNavigation { get; set; }
}
