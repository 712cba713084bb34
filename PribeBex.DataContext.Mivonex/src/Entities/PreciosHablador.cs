/*
 * Carries one Habladores value for a price entry, together with the Inv, IdItem, IdLista, IdUnidad
 * and ItemCapaCodigo strings that place it, audit fields and a Precios reference. There is no
 * constructor, so every string and the Precios link start as null.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Registra los cambios del campo Habladores de la entidad Precios
/// </summary>
[DataContract]
public class PreciosHablador
{
	// Columns

	[DataMember]
	public string Inv { get; set; }

	[DataMember]
	public string IdItem { get; set; }

	[DataMember]
	public string IdLista { get; set; }

	[DataMember]
	public string IdUnidad { get; set; }

	[DataMember]
	public string ItemCapaCodigo { get; set; }

	/// <summary>
	/// Habladores is a non-nullable int, so an instance that never had it set reads 0, not missing.
	/// </summary>
	[DataMember]
	public int Habladores { get; set; }

	/// <summary>
	/// Because EmitDefaultValue is false, a null Rwvs is left out of serialized output instead of
	/// being written as an empty element.
	/// </summary>
	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	// Navigation data members

	[DataMember]
	public virtual Precios Precios { get; set; }
}
