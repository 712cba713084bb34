/*
 * Stores the Usuario and Clave for one compania and sede pair, with a CompaniasSede reference and
 * the RecargasNovaredCredencialesPos rows tied to it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Datos necesarios para acceder a los servicios de recarga electronicas NOVARED
/// </summary>
[DataContract]
public class RecargasNovaredCredenciales
{
	// Constructor

	public RecargasNovaredCredenciales() {
		// The only collection starts as an empty List, while CompaniasSede stays null until it is
		// set.
		this.RecargasNovaredCredencialesPos = [];
	}

	// Columns

	[DataMember]
	public string IdCompania { get; set; }

	[DataMember]
	public string IdSedeCompania { get; set; }

	[DataMember]
	public DateTime FechaCreacion { get; set; }

	[DataMember]
	public string Usuario { get; set; }

	/// <summary>
	/// Clave is an ordinary string DataMember, so it is included whenever this object is
	/// serialized.
	/// </summary>
	[DataMember]
	public string Clave { get; set; }

	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	// Navigation data members

	[DataMember]
	public virtual CompaniasSede CompaniasSede { get; set; }

	[DataMember]
	public virtual ICollection<RecargasNovaredCredencialesPos> RecargasNovaredCredencialesPos { get; set; }
}
