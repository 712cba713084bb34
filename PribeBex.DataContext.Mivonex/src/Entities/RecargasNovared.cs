/*
 * Holds one recharge: its time, POS, pin, operator, service data, amount and who made it, plus a
 * confirmation state and an optional link to the lote it belongs to.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Contiene el detalle de cada recarga NOVARED realizada
/// </summary>
[DataContract]
public class RecargasNovared
{
	// Columns

	[DataMember]
	public int IdRecarga { get; set; }

	[DataMember]
	public DateTime Fecha { get; set; }

	[DataMember]
	public string Serial { get; set; }

	[DataMember]
	public string PosId { get; set; }

	[DataMember]
	public string Pin { get; set; }

	[DataMember]
	public int LogCode { get; set; }

	[DataMember]
	public int Operadora { get; set; }

	[DataMember]
	public string OperadoraDescripcion { get; set; }

	[DataMember]
	public string CustomerId { get; set; }

	[DataMember]
	public string ServiceSerial { get; set; }

	[DataMember]
	public string ServicePin { get; set; }

	[DataMember]
	public string ServiceLot { get; set; }

	/// <summary>
	/// Confirmada is a plain bool while FechaConfirmacion and LogCodeConfirmacion are nullable, so
	/// an unconfirmed row reads false with both null. The class itself does not keep the three in
	/// step.
	/// </summary>
	[DataMember]
	public bool Confirmada { get; set; }

	[DataMember]
	public DateTime? FechaConfirmacion { get; set; }

	[DataMember]
	public int? LogCodeConfirmacion { get; set; }

	/// <summary>
	/// IdRecargaNovaredLote is nullable, so a recharge can exist with no lote and a null
	/// IdRecargaNovaredLoteNavigation.
	/// </summary>
	[DataMember]
	public int? IdRecargaNovaredLote { get; set; }

	[DataMember]
	public string RealizadoPor { get; set; }

	[DataMember]
	public string IdEstacion { get; set; }

	[DataMember]
	public decimal Monto { get; set; }

	// Navigation data members

	[DataMember]
	public virtual RecargasNovaredLote IdRecargaNovaredLoteNavigation { get; set; }
}
