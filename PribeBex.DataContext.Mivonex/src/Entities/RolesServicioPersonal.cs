/*
 * Assigns one service role to one person, with its own ModoParticipacion, Monto and DeducirTdc
 * values and references to the Personal and RolesServicio objects.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Roles especificos de cada persona prestadora de servicio.
/// </summary>
[DataContract]
public class RolesServicioPersonal
{
	// Columns

	[DataMember]
	public string IdRol { get; set; }

	[DataMember]
	public string IdPersonal { get; set; }

	/// <summary>
	/// These members repeat the shapes of the same-named ones in RolesServicio but hold separate
	/// values, and the class copies nothing from IdRolNavigation.
	/// </summary>
	[DataMember]
	public int? ModoParticipacion { get; set; }

	[DataMember]
	public decimal? Monto { get; set; }

	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	[DataMember]
	public decimal DeducirTdc { get; set; }

	// Navigation data members

	[DataMember]
	public virtual Personal IdPersonalNavigation { get; set; }

	[DataMember]
	public virtual RolesServicio IdRolNavigation { get; set; }
}
