/*
 * Holds one provider: tax and contact data, credit days, balance and aging amounts, customs-agent
 * settings, economic-fact defaults, liquor registry and two account fields. Companias lists
 * companies that use this provider, and Terceros lists linked third-party rows. Both start as
 * empty lists.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Proveedores
{
    public string IdProveedor { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string? Rif { get; set; }

    public string? Representante { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public string? Fax { get; set; }

    /// <summary>
    /// Nullable here, while Clientes.DiasCredito is a plain int, so missing credit days can only be
    /// told apart on providers.
    /// </summary>
    public int? DiasCredito { get; set; }

    public string? Email { get; set; }

    public string? WebSite { get; set; }

    public int? TipoProveedor { get; set; }

    public int? IdSincronizacion { get; set; }

    /// <summary>
    /// A nullable byte with three states: null, zero and non-zero.
    /// </summary>
    public byte? ProveedorOcasional { get; set; }

    public decimal? Saldo { get; set; }

    public string? EsquemaRetencion { get; set; }

    public string? TipoFiscalProveedor { get; set; }

    public int? PersoneriaProveedor { get; set; }

    public int? DomicilioProveedor { get; set; }

    public decimal? SaldoVencido { get; set; }

    public DateTime? FechaSaldoActualizado { get; set; }

    public DateTime? FechaUltimoPago { get; set; }

    public byte? HayQueActualizarSaldo { get; set; }

    public decimal? SaldoVencido30 { get; set; }

    public decimal? SaldoVencido60 { get; set; }

    public decimal? SaldoVencido90 { get; set; }

    /// <summary>
    /// Same kind of field that TasasDeCambio documents as its update-control field.
    /// </summary>
    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// A byte flag paired with a non-nullable commission that starts at 0 whether or not the flag
    /// is set.
    /// </summary>
    public byte EsAgenteAduanal { get; set; }

    public decimal AgenteAduanalComision { get; set; }

    public string? TipoHechoEconomicoPredeterminado { get; set; }

    public string? SubTipoHechoEconomicoPredeterminado { get; set; }

    public int? IdLoteTransporte { get; set; }

    public bool AsignarCuentaContable { get; set; }

    public string? LicoresProcedencia { get; set; }

    public string? LicoresNumeroRegistro { get; set; }

    public string? WhatsAppPrefijo { get; set; }

    public string? WhatsAppNumero { get; set; }

    public string? TelefonosRepresentante { get; set; }

    /// <summary>
    /// A second representative with its own phone field, kept apart from Representante and
    /// TelefonosRepresentante.
    /// </summary>
    public string? Representante2 { get; set; }

    public string? TelefonosRepresentante2 { get; set; }

    public string? Categorizacion { get; set; }

    public string? CuentaRs01 { get; set; }

    public string? CuentaRs02 { get; set; }

    /// <summary>
    /// Companies whose IdProveedor points here appear in this list. It starts empty on a new
    /// object.
    /// </summary>
    public virtual ICollection<Companias> Companias { get; set; } = new List<Companias>();

    public virtual ICollection<Terceros> Terceros { get; set; } = new List<Terceros>();
}
