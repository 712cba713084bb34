/*
 * Describes one supplier: identifiers, contact data, DiasCredito, the Saldo and SaldoVencido
 * figures, retention and fiscal codes, the EsAgenteAduanal and Licores fields and WhatsApp
 * contact. The constructor gives each of its fourteen navigation collections an empty instance, so
 * code that builds a new supplier can add related rows at once without null checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Descripción de los proveedores de la compañía
/// </summary>
[DataContract]
public class Proveedores
{
	// Constructor

	public Proveedores() {
		// Each [] here targets an ICollection<T>, so C# builds an empty List<T>.
		// DataContractSerializer does not run constructors, so a deserialized supplier gets these
		// collections only from the payload and sees null where one was absent.
		this.AsientosContablesDetalle = [];
		this.Compras = [];
		this.CuentasBancosClientesProveedoresPersonal = [];
		this.CuentasBancosTerceros = [];
		this.EgresoMercancia = [];
		this.GaaPersonalDeLimpieza = [];
		this.GuiasDespacho = [];
		this.IngresoMercancia = [];
		this.MovimientoInventarioAKardeX = [];
		this.OrdenDePago = [];
		this.PagoInsumosServicios = [];
		this.PagosCuenta = [];
		this.ProveedoresItem = [];
		this.SaldosProveedores = [];
	}

	// Columns

	[DataMember]
	public string IdProveedor { get; set; }

	[DataMember]
	public string Descripcion { get; set; }

	[DataMember]
	public string Rif { get; set; }

	[DataMember]
	public string Representante { get; set; }

	[DataMember]
	public string Direccion { get; set; }

	[DataMember]
	public string Telefonos { get; set; }

	[DataMember]
	public string Fax { get; set; }

	[DataMember]
	public int? DiasCredito { get; set; }

	[DataMember]
	public string Email { get; set; }

	[DataMember]
	public string WebSite { get; set; }

	[DataMember]
	public int? TipoProveedor { get; set; }

	[DataMember]
	public int? IdSincronizacion { get; set; }

	[DataMember]
	public byte? ProveedorOcasional { get; set; }

	/// <summary>
	/// Saldo is nullable and stored, not derived here from SaldosProveedores or the payment
	/// collections. HayQueActualizarSaldo and FechaSaldoActualizado sit beside it as plain values
	/// that this class never reads.
	/// </summary>
	[DataMember]
	public decimal? Saldo { get; set; }

	[DataMember]
	public string EsquemaRetencion { get; set; }

	[DataMember]
	public string TipoFiscalProveedor { get; set; }

	[DataMember]
	public int? PersoneriaProveedor { get; set; }

	[DataMember]
	public int? DomicilioProveedor { get; set; }

	[DataMember]
	public decimal? SaldoVencido { get; set; }

	[DataMember]
	public DateTime? FechaSaldoActualizado { get; set; }

	[DataMember]
	public DateTime? FechaUltimoPago { get; set; }

	[DataMember]
	public byte? HayQueActualizarSaldo { get; set; }

	/// <summary>
	/// SaldoVencido30, SaldoVencido60 and SaldoVencido90 are independent nullable amounts, and this
	/// class does not tie them to each other or to SaldoVencido.
	/// </summary>
	[DataMember]
	public decimal? SaldoVencido30 { get; set; }

	[DataMember]
	public decimal? SaldoVencido60 { get; set; }

	[DataMember]
	public decimal? SaldoVencido90 { get; set; }

	/// <summary>
	/// A null Rwvs is omitted from serialized output since EmitDefaultValue is false.
	/// </summary>
	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	/// <summary>
	/// EsAgenteAduanal is a non-nullable byte while AsignarCuentaContable below is a bool, so flags
	/// in this class are tested in two ways: a byte against a number, a bool directly. An unset
	/// EsAgenteAduanal reads 0.
	/// </summary>
	[DataMember]
	public byte EsAgenteAduanal { get; set; }

	[DataMember]
	public decimal AgenteAduanalComision { get; set; }

	[DataMember]
	public string TipoHechoEconomicoPredeterminado { get; set; }

	[DataMember]
	public string SubTipoHechoEconomicoPredeterminado { get; set; }

	[DataMember]
	public int? IdLoteTransporte { get; set; }

	[DataMember]
	public bool AsignarCuentaContable { get; set; }

	[DataMember]
	public string LicoresProcedencia { get; set; }

	[DataMember]
	public string LicoresNumeroRegistro { get; set; }

	[DataMember]
	public string WhatsAppPrefijo { get; set; }

	[DataMember]
	public string WhatsAppNumero { get; set; }

	[DataMember]
	public string TelefonosRepresentante { get; set; }

	[DataMember]
	public string Representante2 { get; set; }

	[DataMember]
	public string TelefonosRepresentante2 { get; set; }

	[DataMember]
	public string Categorizacion { get; set; }

	[DataMember]
	public string CuentaRs01 { get; set; }

	[DataMember]
	public string CuentaRs02 { get; set; }

	// Navigation data members

	[DataMember]
	public virtual ICollection<AsientosContablesDetalle> AsientosContablesDetalle { get; set; }

	/// <summary>
	/// The collection properties are virtual and have public setters, so a subclass may override
	/// them and any caller may replace the constructor's empty lists.
	/// </summary>
	[DataMember]
	public virtual ICollection<Compras> Compras { get; set; }

	[DataMember]
	public virtual ICollection<CuentasBancosClientesProveedoresPersonal> CuentasBancosClientesProveedoresPersonal { get; set; }

	[DataMember]
	public virtual ICollection<CuentasBancosTerceros> CuentasBancosTerceros { get; set; }

	[DataMember]
	public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; }

	[DataMember]
	public virtual ICollection<GaaPersonalDeLimpieza> GaaPersonalDeLimpieza { get; set; }

	[DataMember]
	public virtual ICollection<GuiasDespacho> GuiasDespacho { get; set; }

	[DataMember]
	public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; }

	[DataMember]
	public virtual ICollection<MovimientoInventarioAKardeX> MovimientoInventarioAKardeX { get; set; }

	[DataMember]
	public virtual ICollection<OrdenDePago> OrdenDePago { get; set; }

	[DataMember]
	public virtual ICollection<PagoInsumosServicios> PagoInsumosServicios { get; set; }

	[DataMember]
	public virtual ICollection<PagosCuenta> PagosCuenta { get; set; }

	[DataMember]
	public virtual ICollection<ProveedoresItem> ProveedoresItem { get; set; }

	[DataMember]
	public virtual ICollection<SaldosProveedores> SaldosProveedores { get; set; }
}
