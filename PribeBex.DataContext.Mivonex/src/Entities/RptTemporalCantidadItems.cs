/*
 * Holds one row of per-item totals: quantity, cost, amount, discounts, net, taxes and grand total.
 * Each row carries the item, user, deposit, supplier, list, unit, client and sede codes it belongs
 * to and is tagged with an IdInstancia string.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// There is no constructor and there are no navigation members, so every string and nullable member
/// starts null.
/// </summary>
[DataContract]
public class RptTemporalCantidadItems
{
	// Columns

	[DataMember]
	public string IdInstancia { get; set; }

	[DataMember]
	public string IdItem { get; set; }

	[DataMember]
	public string IdPatron { get; set; }

	/// <summary>
	/// All the amounts are nullable decimals, so a sum over rows must treat null as missing. For
	/// example, TotalNeto null plus 5 gives null under C# lifted arithmetic.
	/// </summary>
	[DataMember]
	public decimal? Cant { get; set; }

	[DataMember]
	public string DesgloseTalla { get; set; }

	[DataMember]
	public decimal? TotalCosto { get; set; }

	[DataMember]
	public decimal? TotalImporte { get; set; }

	[DataMember]
	public decimal? TotalDescuentos { get; set; }

	[DataMember]
	public decimal? TotalNeto { get; set; }

	[DataMember]
	public decimal? TotalImpuestos { get; set; }

	[DataMember]
	public decimal? TotalGeneral { get; set; }

	[DataMember]
	public string IdUsuario { get; set; }

	[DataMember]
	public string CategoriaRenglon { get; set; }

	[DataMember]
	public string DescripcionCategoriaRenglon { get; set; }

	[DataMember]
	public decimal? PrecioUnit { get; set; }

	[DataMember]
	public string IdDeposito { get; set; }

	[DataMember]
	public string IdProveedor { get; set; }

	[DataMember]
	public string IdLista { get; set; }

	[DataMember]
	public string IdUnidad { get; set; }

	[DataMember]
	public int? CantidadDecimal { get; set; }

	[DataMember]
	public string ReExpresarUnidad { get; set; }

	[DataMember]
	public string IdCliente { get; set; }

	[DataMember]
	public string IdSede { get; set; }

	[DataMember]
	public DateTime? Dia { get; set; }

	[DataMember]
	public decimal? CantidadKg { get; set; }

	[DataMember]
	public string NombreEstacion { get; set; }

	/// <summary>
	/// ExistenciaActual is a string, not a number, so any numeric use needs parsing.
	/// </summary>
	[DataMember]
	public string ExistenciaActual { get; set; }
}
