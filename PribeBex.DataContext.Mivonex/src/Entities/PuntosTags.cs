using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Registra todos los tag asociados con cada punto.
/// </summary>
[DataContract]
public class PuntosTags
{
	// Columns

	[DataMember]
	public string IdPunto { get; set; }

	/// <summary>
	/// With IdPunto this forms a point-to-tag pair; the class has no key of its own.
	/// </summary>
	[DataMember]
	public string Tag { get; set; }

	// Navigation data members

	[DataMember]
	public virtual Puntos IdPuntoNavigation { get; set; }
}
