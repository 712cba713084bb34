/*
 * Links one supplier to one item with its current cost, unit, reference and the currency of that
 * cost. It exposes the Monedas, Proveedores and Inventarios objects those codes point to.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Asocia un proveedor con un item
/// </summary>
[DataContract]
public class ProveedoresItem
{
	// Columns

	[DataMember]
	public string IdItem { get; set; }

	[DataMember]
	public string IdProveedor { get; set; }

	[DataMember]
	public decimal? CostoActual { get; set; }

	[DataMember]
	public int? UltimaEntrada { get; set; }

	[DataMember]
	public string Referencia { get; set; }

	[DataMember]
	public string IdUnidad { get; set; }

	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	[DataMember]
	public string Inv { get; set; }

	[DataMember]
	public string ItemCapaCodigo { get; set; }

	/// <summary>
	/// CostoMoneda is the code behind CostoMonedaNavigation. CostoTasaDeCambio is non-nullable and
	/// reads 0 when unset, unlike the nullable CostoActual.
	/// </summary>
	[DataMember]
	public string CostoMoneda { get; set; }

	[DataMember]
	public decimal CostoTasaDeCambio { get; set; }

	// Navigation data members

	[DataMember]
	public virtual Monedas CostoMonedaNavigation { get; set; }

	/// <summary>
	/// No constructor sets these references, so each stays null until it is assigned or filled by a
	/// loader.
	/// </summary>
	[DataMember]
	public virtual Proveedores IdProveedorNavigation { get; set; }

	[DataMember]
	public virtual Inventarios InvNavigation { get; set; }
}
