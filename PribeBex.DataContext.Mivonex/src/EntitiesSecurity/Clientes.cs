/*
 * Holds one customer record: tax id, contact data, credit terms, balance and aging amounts, mobile
 * and B2B settings, and audit fields. Most fields are nullable. Flags mix byte, nullable byte and
 * bool, so each must be tested with its own type. The class has no navigation properties, so any
 * related record is reached only through id strings such as IdZona or IdGrupoCliente.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Clientes
{
    /// <summary>
    /// Typed non-nullable but set to null!, so it reads null on a new object until assigned.
    /// </summary>
    public string IdCliente { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string? Rif { get; set; }

    public string? Representante { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public string? Fax { get; set; }

    /// <summary>
    /// Plain ints, so a new object starts with 0 credit days and 0 tolerance days, not with a
    /// missing value.
    /// </summary>
    public int DiasCredito { get; set; }

    public int DiasTolerancia { get; set; }

    public decimal LimiteCredito { get; set; }

    public string? Observaciones { get; set; }

    public string? Email { get; set; }

    public int TipoCliente { get; set; }

    public string? IdZona { get; set; }

    public string? IdDepositoMvg { get; set; }

    public byte PersoneriaCliente { get; set; }

    public string? VendedorPredeterminado { get; set; }

    /// <summary>
    /// Nullable, so null (never computed) differs from a zero balance.
    /// </summary>
    public decimal? Saldo { get; set; }

    public string? EsquemaRetencion { get; set; }

    public int? MpUltimaPlanilla { get; set; }

    public string? MpSerialEquipo { get; set; }

    public string? MpUltimoMovilAsignado { get; set; }

    public string? MpObservacionesModalidad { get; set; }

    /// <summary>
    /// A byte rather than a bool, so tests must compare numbers. Unlike Companias.Activo, it can't
    /// be null.
    /// </summary>
    public byte Activo { get; set; }

    public string? P3NumeroCuenta { get; set; }

    public int? P3FechaCorte { get; set; }

    public string? P3PersonaContacto { get; set; }

    public int? P3CantidadLineas { get; set; }

    public string? IdEstado { get; set; }

    public string? IdCiudad { get; set; }

    public decimal? PctRegalia { get; set; }

    public string? B2bLista1 { get; set; }

    public decimal? B2bPctRegalia { get; set; }

    public byte? B2bZonaLibre { get; set; }

    public DateTime? B2bUltimaConexion { get; set; }

    public string? B2bGrupoSeguridad { get; set; }

    public byte? FranquiciadoActivo { get; set; }

    public DateTime? FechaInicio { get; set; }

    public int? DomicilioCliente { get; set; }

    public string? IdGrupoCliente { get; set; }

    public decimal? SaldoVencido { get; set; }

    public DateTime? FechaSaldoActualizado { get; set; }

    public DateTime? FechaUltimoPago { get; set; }

    /// <summary>
    /// A nullable byte, so it has three states: null, zero and non-zero.
    /// </summary>
    public byte? HayQueActualizarSaldo { get; set; }

    /// <summary>
    /// The three aging buckets are separate nullable fields. Nothing here makes them add up to
    /// SaldoVencido.
    /// </summary>
    public decimal? SaldoVencido30 { get; set; }

    public decimal? SaldoVencido60 { get; set; }

    public decimal? SaldoVencido90 { get; set; }

    public byte? AwebpermitirPedidos { get; set; }

    public byte FacturarPuertoLibre { get; set; }

    /// <summary>
    /// Same kind of field that TasasDeCambio documents as its update-control field.
    /// </summary>
    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? PersonaContacto { get; set; }

    public int? IdLoteTransporte { get; set; }

    public bool AsignarCuentaContable { get; set; }

    public string? Referencia { get; set; }

    /// <summary>
    /// The percentage is non-nullable and starts at 0. Who authorized it and when are nullable and
    /// are stored apart from it.
    /// </summary>
    public decimal AutorizarPorcentajeDescuento { get; set; }

    public string? AutorizarPorcentajeDescuentoPor { get; set; }

    public DateTime? AutorizarPorcentajeDescuentoFecha { get; set; }

    public string? PersonalAsignado { get; set; }

    /// <summary>
    /// Prefix and number are separate nullable strings, so either can be set without the other.
    /// </summary>
    public string? WhatsAppPrefijo { get; set; }

    public string? WhatsAppNumero { get; set; }

    public bool EsInstitucionEstatal { get; set; }

    public bool DatosIncompletos { get; set; }

    public string? ListaDePreciosAsignada { get; set; }

    public string? TaxExemptionNumber { get; set; }

    public bool EsInterno { get; set; }
}
