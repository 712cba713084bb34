using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Proporciona acceso desde el punto al módulo Syretro de DNN usando el usuario asociado a la sede del punto.
/// </summary>
[DataContract]
public class PuntosUsuarioDnn
{
	// Columns

	[DataMember]
	public string IdPunto { get; set; }

	/// <summary>
	/// An int, while Puntos.IdUsuario is a collection of Usuarios; the two are unrelated members.
	/// </summary>
	[DataMember]
	public int IdUsuario { get; set; }

	[DataMember]
	public bool Activo { get; set; }

	/// <summary>
	/// Omitted from serialized output when null.
	/// </summary>
	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	// Navigation data members

	[DataMember]
	public virtual Puntos IdPuntoNavigation { get; set; }
}
