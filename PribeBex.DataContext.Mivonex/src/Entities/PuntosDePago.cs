using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Asocio las máquinas a los CERD's disponibles, además de configurar el acceso a consulta remota de estado de cuenta, y el destino bancario de los tickets a depositar.
/// </summary>
[DataContract]
public class PuntosDePago
{
	// Constructor

	public PuntosDePago() {
		// Both collections start empty so callers can add without a null check.
		this.PosVirtualPuntoDePago = [];
		this.IdCaja = [];
	}

	// Columns

	[DataMember]
	public string IdPunto { get; set; }

	/// <summary>
	/// Activo is a byte here, while Puntos.Activo is a bool; the two are compared differently.
	/// </summary>
	[DataMember]
	public byte Activo { get; set; }

	[DataMember]
	public string DescripcionMaquina { get; set; }

	[DataMember]
	public string IdFormaDePago { get; set; }

	[DataMember]
	public string IdTarjeta { get; set; }

	[DataMember]
	public string IdCbdestino { get; set; }

	[DataMember]
	public int HorasDisponibleCuenta { get; set; }

	[DataMember]
	public decimal Comision { get; set; }

	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	[DataMember]
	public decimal PctRetencionIslr { get; set; }

	[DataMember]
	public string RetIslrconcepto { get; set; }

	[DataMember]
	public int? RetIslrpersoneria { get; set; }

	[DataMember]
	public int? RetIslrdomicilio { get; set; }

	// Navigation data members

	[DataMember]
	public virtual CuentasBancos IdCbdestinoNavigation { get; set; }

	/// <summary>
	/// IdCaja is a collection of Cajas, not a key string.
	/// </summary>
	[DataMember]
	public virtual ICollection<Cajas> IdCaja { get; set; }

	[DataMember]
	public virtual ICollection<PosVirtualPuntoDePago> PosVirtualPuntoDePago { get; set; }

	/// <summary>
	/// TablaRetencionesDetalle is a single reference alongside the RetIslr columns.
	/// </summary>
	[DataMember]
	public virtual TablaRetencionesDetalle TablaRetencionesDetalle { get; set; }
}
