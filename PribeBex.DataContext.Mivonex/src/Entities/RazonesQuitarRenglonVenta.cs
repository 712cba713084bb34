/*
 * Defines one reason, identified by the integer IdRazon, that removed lines and applied discounts
 * can refer to. The constructor starts both related collections empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Define las razones por las cual se anula un renglón
/// </summary>
[DataContract]
public class RazonesQuitarRenglonVenta
{
	// Constructor

	public RazonesQuitarRenglonVenta() {
		this.RenglonesQuitadosVenta = [];
		this.VentasRazonDescuentosAplicados = [];
	}

	// Columns

	[DataMember]
	public int IdRazon { get; set; }

	[DataMember]
	public string Descripcion { get; set; }

	[DataMember]
	public bool Sistema { get; set; }

	/// <summary>
	/// AplicaRenglon and AplicaVenta are bool?, so each has three states: true, false and null.
	/// AplicaDescuento and Sistema are plain bools that read false when unset.
	/// </summary>
	[DataMember]
	public bool? AplicaRenglon { get; set; }

	[DataMember]
	public bool? AplicaVenta { get; set; }

	[DataMember]
	public bool AplicaDescuento { get; set; }

	// Navigation data members

	[DataMember]
	public virtual ICollection<RenglonesQuitadosVenta> RenglonesQuitadosVenta { get; set; }

	[DataMember]
	public virtual ICollection<VentasRazonDescuentosAplicados> VentasRazonDescuentosAplicados { get; set; }
}
