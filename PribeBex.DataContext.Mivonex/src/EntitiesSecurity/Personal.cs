/*
 * Holds one staff member: identity, contact and personal data, hiding audit, balance and aging
 * amounts, and related customer and provider ids. PersonalCompaniaSede lists the person's branch
 * assignments and Usuarios lists the user accounts tied to them. Both collections start empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Personal
{
    public string IdPersonal { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public string? Email { get; set; }

    public string? BioHuella { get; set; }

    public string? Cedula { get; set; }

    public int? Numero { get; set; }

    public DateTime? FechaNacimiento { get; set; }

    /// <summary>
    /// Zurdo and Oculto are byte flags, while SexoMasculino and the other newer flags are bool, so
    /// each needs its own kind of test.
    /// </summary>
    public byte Zurdo { get; set; }

    public int EstadoCivil { get; set; }

    public byte Oculto { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Who hid the record, when and from where are nullable fields stored apart from the Oculto
    /// flag.
    /// </summary>
    public string? OcultoPor { get; set; }

    public DateTime? OcultoFecha { get; set; }

    public string? OcultoDesde { get; set; }

    public string? Cargo { get; set; }

    public bool AsignarCuentaContable { get; set; }

    public decimal? Saldo { get; set; }

    public decimal? SaldoVencido { get; set; }

    public decimal? SaldoVencido30 { get; set; }

    public decimal? SaldoVencido60 { get; set; }

    public decimal? SaldoVencido90 { get; set; }

    /// <summary>
    /// Non-nullable here but nullable on Clientes and Proveedores, so shared balance code can't
    /// treat them alike.
    /// </summary>
    public byte HayQueActualizarSaldo { get; set; }

    public DateTime? FechaUltimoPago { get; set; }

    public DateTime? FechaSaldoActualizado { get; set; }

    public bool SexoMasculino { get; set; }

    /// <summary>
    /// Plain id strings with no navigation, so the related customer or provider must be looked up
    /// separately.
    /// </summary>
    public string? ClienteRelacionado { get; set; }

    public string? ProveedorRelacionado { get; set; }

    public bool IncluirEnControlDeAsistencia { get; set; }

    public string? WhatsAppPrefijo { get; set; }

    public string? WhatsAppNumero { get; set; }

    public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSede { get; set; } = new List<PersonalCompaniaSede>();

    public virtual ICollection<Usuarios> Usuarios { get; set; } = new List<Usuarios>();
}
