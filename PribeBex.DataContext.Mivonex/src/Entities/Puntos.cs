/*
 * Describes one punto: its activity and access flags, group, client, sede and compania codes, the
 * Pto and PtoSyretro switches, preferred price lists and contact data. The constructor gives its
 * nine collections empty instances, while its three single references (ClientesSedes,
 * CompaniasSede, IdGrupoNavigation) start null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Datos de latabla Puntos
/// </summary>
[DataContract]
public class Puntos
{
	// Constructor

	public Puntos() {
		// These [] expressions create empty List<T> instances for the ICollection<T> properties. A
		// DataContractSerializer skips the constructor, so after deserialization a collection
		// missing from the payload is null.
		this.AwebRefrescarItems = [];
		this.CandidatosPuntos = [];
		this.IdLista = [];
		this.IdUsuario = [];
		this.ItemModificadoPunto = [];
		this.PermisosRemotos = [];
		this.PuntosSesiones = [];
		this.PuntosTags = [];
		this.PuntosUsuarioDnn = [];
	}

	// Columns

	[DataMember]
	public string IdPunto { get; set; }

	[DataMember]
	public string Descripcion { get; set; }

	[DataMember]
	public bool Activo { get; set; }

	[DataMember]
	public bool AccesoB2b { get; set; }

	[DataMember]
	public bool AccesoSincronizacion { get; set; }

	[DataMember]
	public string IdGrupo { get; set; }

	[DataMember]
	public string IdCliente { get; set; }

	[DataMember]
	public string IdSede { get; set; }

	/// <summary>
	/// FechaCreacion and FechaInicioReportes are non-nullable, so an instance that never had them
	/// set carries DateTime.MinValue rather than null.
	/// </summary>
	[DataMember]
	public DateTime FechaCreacion { get; set; }

	[DataMember]
	public DateTime FechaInicioReportes { get; set; }

	[DataMember]
	public bool PtoPerteneceAorganizacion { get; set; }

	[DataMember]
	public bool PtoEnviaCompraProductos { get; set; }

	[DataMember]
	public bool PtoEnviaPedidosInventario { get; set; }

	/// <summary>
	/// The PtoSyretro flags are plain bools that are independent of each other in this class.
	/// Nothing here makes PtoSyretroEnviaReporteDiarioVentas depend on PtoSyretro being true.
	/// </summary>
	[DataMember]
	public bool PtoSyretro { get; set; }

	[DataMember]
	public bool PtoSyretroEnviaReporteDiarioVentas { get; set; }

	[DataMember]
	public bool PtoSyretroEnviaReporteDiarioInventario { get; set; }

	[DataMember]
	public bool PtoSyretroEnviaInfoItems { get; set; }

	[DataMember]
	public bool PtoSyretroRecibeUnificacionCodigos { get; set; }

	[DataMember]
	public bool PtoSyretroRecibeUnificacionSeguridad { get; set; }

	[DataMember]
	public bool PtoSyretroRecibeUnificacionMenuBoard { get; set; }

	[DataMember]
	public bool PtoSyretroRecibeCompraProductos { get; set; }

	[DataMember]
	public bool PtoSyretroRecibePedidosInventario { get; set; }

	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	[DataMember]
	public bool PtoSyretroEsLegacy { get; set; }

	/// <summary>
	/// PtoListaDePreciosPreferida and PtoListaDePreciosCostoVenta are free strings, separate from
	/// the IdLista collection below.
	/// </summary>
	[DataMember]
	public string PtoListaDePreciosPreferida { get; set; }

	[DataMember]
	public string IdCompania { get; set; }

	[DataMember]
	public bool PtoEstaEnZonaLibre { get; set; }

	[DataMember]
	public string PtoListaDePreciosCostoVenta { get; set; }

	[DataMember]
	public bool SoloListasDePreciosAweb { get; set; }

	[DataMember]
	public string IdSedeCompania { get; set; }

	[DataMember]
	public bool PtoCerrarLoteSiempreAntesDeTransmitir { get; set; }

	[DataMember]
	public bool PtoConectarDespuesDeEmitirDocumentoDeVenta { get; set; }

	[DataMember]
	public string WhatsAppPrefijo { get; set; }

	[DataMember]
	public string WhatsAppNumero { get; set; }

	[DataMember]
	public string Telefonos { get; set; }

	// Navigation data members

	[DataMember]
	public virtual ICollection<AwebRefrescarItems> AwebRefrescarItems { get; set; }

	/// <summary>
	/// ClientesSedes and CompaniasSede are single references left null by the constructor, unlike
	/// the collections around them.
	/// </summary>
	[DataMember]
	public virtual ClientesSedes ClientesSedes { get; set; }

	[DataMember]
	public virtual ICollection<CandidatosPuntos> CandidatosPuntos { get; set; }

	[DataMember]
	public virtual CompaniasSede CompaniasSede { get; set; }

	[DataMember]
	public virtual GruposPuntos IdGrupoNavigation { get; set; }

	/// <summary>
	/// IdLista holds ListaDePrecios objects, not a key value. Likewise IdUsuario holds Usuarios
	/// objects.
	/// </summary>
	[DataMember]
	public virtual ICollection<ListaDePrecios> IdLista { get; set; }

	[DataMember]
	public virtual ICollection<Usuarios> IdUsuario { get; set; }

	[DataMember]
	public virtual ICollection<ItemModificadoPunto> ItemModificadoPunto { get; set; }

	[DataMember]
	public virtual ICollection<PermisosRemotos> PermisosRemotos { get; set; }

	[DataMember]
	public virtual ICollection<PuntosSesiones> PuntosSesiones { get; set; }

	[DataMember]
	public virtual ICollection<PuntosTags> PuntosTags { get; set; }

	[DataMember]
	public virtual ICollection<PuntosUsuarioDnn> PuntosUsuarioDnn { get; set; }
}
