/*
 * Describes one staff member: contact and identity data, balance figures, hide fields, and links
 * to purchases, sales, movements, departments, users and company sites. Collection navigations
 * start as empty lists, so items can be added to a new instance without null checks.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;
public class Personal
{
    public string IdPersonal { get; set; }

    public string Nombre { get; set; }

    public string Direccion { get; set; }

    public string Telefonos { get; set; }

    public string Email { get; set; }

    /// <summary>
    /// Información personal biomédica
    /// </summary>
    public string BioHuella { get; set; }

    /// <summary>
    /// Cédula o el número de indentificación del empleado 
    /// </summary>
    public string Cedula { get; set; }

    /// <summary>
    /// Número del empleado.
    /// </summary>
    public int? Numero { get; set; }

    public DateTime? FechaNacimiento { get; set; }

    /// <summary>
    /// Stored as a byte rather than a bool, unlike SexoMasculino.
    /// </summary>
    public byte Zurdo { get; set; }

    public int EstadoCivil { get; set; }

    /// <summary>
    /// Byte flag grouped with OcultoPor, OcultoFecha and OcultoDesde.
    /// </summary>
    public byte Oculto { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string OcultoPor { get; set; }

    public DateTime? OcultoFecha { get; set; }

    public string OcultoDesde { get; set; }

    public string Cargo { get; set; }

    public bool AsignarCuentaContable { get; set; }

    /// <summary>
    /// Saldo que el empleado tiene a su favor.
    /// </summary>
    public decimal? Saldo { get; set; }

    /// <summary>
    /// Nullable like Saldo, and SaldoVencido30, 60 and 90 follow the same pattern, so null stays
    /// distinct from a zero balance.
    /// </summary>
    public decimal? SaldoVencido { get; set; }

    public decimal? SaldoVencido30 { get; set; }

    public decimal? SaldoVencido60 { get; set; }

    public decimal? SaldoVencido90 { get; set; }

    /// <summary>
    /// Indica que se debe recalcular la columna Saldo.
    /// </summary>
    public byte HayQueActualizarSaldo { get; set; }

    public DateTime? FechaUltimoPago { get; set; }

    public DateTime? FechaSaldoActualizado { get; set; }

    /// <summary>
    /// False - Femenino | True - Masculino
    /// </summary>
    public bool SexoMasculino { get; set; }

    /// <summary>
    /// ClienteRelacionado and ProveedorRelacionado are plain strings with no navigation property
    /// here.
    /// </summary>
    public string ClienteRelacionado { get; set; }

    public string ProveedorRelacionado { get; set; }

    public bool IncluirEnControlDeAsistencia { get; set; }

    public string WhatsAppPrefijo { get; set; }

    public string WhatsAppNumero { get; set; }

    /// <summary>
    /// Named like a key, but it is a collection of Ambientes rows.
    /// </summary>
    public virtual ICollection<Ambientes> IdAmbiente { get; set; } = new List<Ambientes>();

    public virtual ICollection<Compras> Compras { get; set; } = new List<Compras>();

    public virtual ICollection<Departamentos> Departamentos { get; set; } = new List<Departamentos>();

    /// <summary>
    /// Matches MovimientoInventarioA.VendedorNavigation, the only Personal reference that class
    /// holds.
    /// </summary>
    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSede { get; set; } = new List<PersonalCompaniaSede>();

    public virtual ICollection<Usuarios> Usuarios { get; set; } = new List<Usuarios>();

    /// <summary>
    /// There are two separate Ventas collections, so a sale can point to one staff member through
    /// its user link and to another through its transport link.
    /// </summary>
    public virtual ICollection<Ventas> VentasIdUsuarioNavigation { get; set; } = new List<Ventas>();

    public virtual ICollection<Ventas> VentasTransportistaNavigation { get; set; } = new List<Ventas>();
}
