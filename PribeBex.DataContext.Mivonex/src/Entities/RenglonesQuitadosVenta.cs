/*
 * Records one line removed from a venta: when, at which estacion, by whom and with whose
 * authorization, for which IdRazon, and the item, unit, quantity and total it had. It also holds
 * references to the reason and the sale.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Guarda todos los renglones quitados de una venta
/// </summary>
[DataContract]
public class RenglonesQuitadosVenta
{
	// Columns

	[DataMember]
	public int IdRenglon { get; set; }

	[DataMember]
	public int IdVenta { get; set; }

	[DataMember]
	public DateTime Fecha { get; set; }

	[DataMember]
	public string IdEstacion { get; set; }

	[DataMember]
	public string IdUsuario { get; set; }

	[DataMember]
	public string AutorizadoPor { get; set; }

	[DataMember]
	public int IdRazon { get; set; }

	[DataMember]
	public string Comentarios { get; set; }

	[DataMember]
	public string IdItem { get; set; }

	[DataMember]
	public string IdUnidad { get; set; }

	/// <summary>
	/// Cant and PrecioTotal are nullable, so a row can record a removal with a missing figure, for
	/// example Cant 2 with PrecioTotal null.
	/// </summary>
	[DataMember]
	public decimal? Cant { get; set; }

	[DataMember]
	public decimal? PrecioTotal { get; set; }

	/// <summary>
	/// EsAnulacion is a byte that reads 0 when unset, while MovimientoInventarioAnulacion is a
	/// nullable int.
	/// </summary>
	[DataMember]
	public byte EsAnulacion { get; set; }

	[DataMember]
	public int? MovimientoInventarioAnulacion { get; set; }

	// Navigation data members

	[DataMember]
	public virtual RazonesQuitarRenglonVenta IdRazonNavigation { get; set; }

	[DataMember]
	public virtual Ventas IdVentaNavigation { get; set; }
}
