/*
 * Carries a single Recordatorio string and has no key, audit fields, constructor or navigation, so
 * the string starts null.
 */
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

[DataContract]
public class RecordatorioFidelizacion
{
	// Columns

	[DataMember]
	public string Recordatorio { get; set; }
}
