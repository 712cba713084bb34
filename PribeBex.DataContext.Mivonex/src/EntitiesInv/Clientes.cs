/*
 * Holds one client record: identity and contact data, credit terms, balances with aged buckets,
 * groups of fields prefixed Mp, P3 and B2b, discount authorization, and flags. Its sites are
 * ClientesSedes rows that point back through IdCliente. ListaDePreciosAsignada is a bare code, and
 * ListaDePreciosAsignadaNavigation holds the price list object. The required strings start as
 * null!, so IdCliente and Descripcion must be set before the object is saved or used.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class Clientes
{
    public string IdCliente { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string? Rif { get; set; }

    public string? Representante { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public string? Fax { get; set; }

    /// <summary>
    /// The credit days, tolerance days and limit are non-nullable, so a new instance reads 0 for
    /// each of them.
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
    /// The balance fields are nullable decimals, so null means the value is not set, which is
    /// different from a zero balance.
    /// </summary>
    public decimal? Saldo { get; set; }

    public string? EsquemaRetencion { get; set; }

    /// <summary>
    /// The Mp-prefixed fields form their own group and are all optional.
    /// </summary>
    public int? MpUltimaPlanilla { get; set; }

    public string? MpSerialEquipo { get; set; }

    public string? MpUltimoMovilAsignado { get; set; }

    public string? MpObservacionesModalidad { get; set; }

    public byte Activo { get; set; }

    /// <summary>
    /// The P3-prefixed fields are optional and independent of the rest of the record.
    /// </summary>
    public string? P3NumeroCuenta { get; set; }

    public int? P3FechaCorte { get; set; }

    public string? P3PersonaContacto { get; set; }

    public int? P3CantidadLineas { get; set; }

    public string? IdEstado { get; set; }

    public string? IdCiudad { get; set; }

    public decimal? PctRegalia { get; set; }

    /// <summary>
    /// The B2b fields are all nullable, including the byte B2bZonaLibre, so each of them can be
    /// absent.
    /// </summary>
    public string? B2bLista1 { get; set; }

    public decimal? B2bPctRegalia { get; set; }

    public byte? B2bZonaLibre { get; set; }

    public DateTime? B2bUltimaConexion { get; set; }

    public string? B2bGrupoSeguridad { get; set; }

    public byte? FranquiciadoActivo { get; set; }

    public DateTime? FechaInicio { get; set; }

    public int? DomicilioCliente { get; set; }

    public string? IdGrupoCliente { get; set; }

    /// <summary>
    /// These fields hold the overdue total and three overdue buckets, alongside the date the
    /// balance was last updated and the date of the last payment. They are stored values, not
    /// computed here.
    /// </summary>
    public decimal? SaldoVencido { get; set; }

    public DateTime? FechaSaldoActualizado { get; set; }

    public DateTime? FechaUltimoPago { get; set; }

    /// <summary>
    /// This is a nullable byte rather than a bool, so it has three states: null, zero and any other
    /// number.
    /// </summary>
    public byte? HayQueActualizarSaldo { get; set; }

    public decimal? SaldoVencido30 { get; set; }

    public decimal? SaldoVencido60 { get; set; }

    public decimal? SaldoVencido90 { get; set; }

    public byte? AwebpermitirPedidos { get; set; }

    public byte FacturarPuertoLibre { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? PersonaContacto { get; set; }

    public int? IdLoteTransporte { get; set; }

    public bool AsignarCuentaContable { get; set; }

    public string? Referencia { get; set; }

    /// <summary>
    /// The authorized discount percentage is a non-nullable decimal that defaults to 0, and the
    /// next two fields record who authorized it and when.
    /// </summary>
    public decimal AutorizarPorcentajeDescuento { get; set; }

    public string? AutorizarPorcentajeDescuentoPor { get; set; }

    public DateTime? AutorizarPorcentajeDescuentoFecha { get; set; }

    public string? PersonalAsignado { get; set; }

    /// <summary>
    /// The prefix and the number are stored separately, so code that builds a full contact string
    /// has to join them.
    /// </summary>
    public string? WhatsAppPrefijo { get; set; }

    public string? WhatsAppNumero { get; set; }

    public bool EsInstitucionEstatal { get; set; }

    public bool DatosIncompletos { get; set; }

    public string? ListaDePreciosAsignada { get; set; }

    public string? TaxExemptionNumber { get; set; }

    public bool EsInterno { get; set; }

    public virtual ICollection<ClientesSedes> ClientesSedes { get; set; } = new List<ClientesSedes>();

    public virtual ICollection<Depositos> Depositos { get; set; } = new List<Depositos>();

    public virtual ListaDePrecios? ListaDePreciosAsignadaNavigation { get; set; }

    public virtual ICollection<PagosNotificados> PagosNotificados { get; set; } = new List<PagosNotificados>();
}
