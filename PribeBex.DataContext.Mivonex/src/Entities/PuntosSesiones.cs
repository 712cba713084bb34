using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Contiene una fila cada vez que un punto se conecta a la aplicación servidora de cuentas.  El conteo del tiempo para su expiración parte de este momento.
/// </summary>
[DataContract]
public class PuntosSesiones
{
	// Columns

	[DataMember]
	public int IdSesion { get; set; }

	[DataMember]
	public string IdPunto { get; set; }

	[DataMember]
	public DateTime FechaCreacion { get; set; }

	/// <summary>
	/// UltimoToque, Conexiones and Expira are non-nullable, so every session row holds a last-touch
	/// time, a count and an expiry.
	/// </summary>
	[DataMember]
	public DateTime UltimoToque { get; set; }

	[DataMember]
	public int Conexiones { get; set; }

	/// <summary>
	/// Per the class summary, the expiry count starts from the session's creation.
	/// </summary>
	[DataMember]
	public DateTime Expira { get; set; }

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
