/*
 * Defines one service role with an optional Monto and ModoParticipacion and a DeducirTdc figure.
 * It links the role to Departamentos, ItemServicios, MovimientoInventarioAServidores and
 * RolesServicioPersonal rows through six collections that the constructor starts empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Roles que pueden tener los prestadores de servicio.
/// </summary>
[DataContract]
public class RolesServicio
{
	// Constructor

	public RolesServicio() {
		// Each [] yields an empty List<T>. A deserialized instance skips this constructor, so its
		// collections are null unless the payload carries them.
		this.Departamentos = [];
		this.DepartamentosRoles = [];
		this.ItemServicios = [];
		this.ItemServiciosRoles = [];
		this.MovimientoInventarioAServidores = [];
		this.RolesServicioPersonal = [];
	}

	// Columns

	[DataMember]
	public string IdRol { get; set; }

	[DataMember]
	public string Descripcion { get; set; }

	/// <summary>
	/// Activo is a byte?, so callers must handle null as well as numeric values.
	/// </summary>
	[DataMember]
	public byte? Activo { get; set; }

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

	/// <summary>
	/// DeducirTdc is non-nullable and reads 0 when unset, while Monto and ModoParticipacion stay
	/// null.
	/// </summary>
	[DataMember]
	public decimal DeducirTdc { get; set; }

	// Navigation data members

	[DataMember]
	public virtual ICollection<Departamentos> Departamentos { get; set; }

	[DataMember]
	public virtual ICollection<DepartamentosRoles> DepartamentosRoles { get; set; }

	[DataMember]
	public virtual ICollection<ItemServicios> ItemServicios { get; set; }

	[DataMember]
	public virtual ICollection<ItemServiciosRoles> ItemServiciosRoles { get; set; }

	[DataMember]
	public virtual ICollection<MovimientoInventarioAServidores> MovimientoInventarioAServidores { get; set; }

	[DataMember]
	public virtual ICollection<RolesServicioPersonal> RolesServicioPersonal { get; set; }
}
