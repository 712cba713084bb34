/*
 * Holds the occupied and available counts for one item under an IdInstancia.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// IdInstancia here is a Guid while the other RptTemporal classes use a string, so matching across
/// them needs a conversion. Both counts are int? and start null.
/// </summary>
[DataContract]
public class RptTemporalDisponibilidadServicio
{
	// Columns

	[DataMember]
	public Guid IdInstancia { get; set; }

	[DataMember]
	public string IdItem { get; set; }

	[DataMember]
	public int? CantidadOcupada { get; set; }

	[DataMember]
	public int? CantidadDisponible { get; set; }
}
