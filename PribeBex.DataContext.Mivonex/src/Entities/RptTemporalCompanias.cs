/*
 * Holds one compania row with Descripcion, Rif, Direccion, Telefonos, NombreComercial and
 * IdSedeCompania, tagged with an IdInstancia string. Every member is a string and starts null.
 */
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

[DataContract]
public class RptTemporalCompanias
{
	// Columns

	[DataMember]
	public string IdInstancia { get; set; }

	/// <summary>
	/// IdCompania and IdSedeCompania are plain strings with no reference to a compania object.
	/// </summary>
	[DataMember]
	public string IdCompania { get; set; }

	[DataMember]
	public string Descripcion { get; set; }

	[DataMember]
	public string Rif { get; set; }

	[DataMember]
	public string Direccion { get; set; }

	[DataMember]
	public string Telefonos { get; set; }

	[DataMember]
	public string NombreComercial { get; set; }

	[DataMember]
	public string IdSedeCompania { get; set; }
}
