/*
 * Describes one POS terminal under a compania and sede pair: its PosId, the IdCaja it serves,
 * print settings and an EnProcesoCierre flag. It also holds a reference back to the matching
 * RecargasNovaredCredenciales.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Datos específicos de la terminal POS usada para NOVARED
/// </summary>
[DataContract]
public class RecargasNovaredCredencialesPos
{
	// Columns

	[DataMember]
	public string IdCompania { get; set; }

	[DataMember]
	public string IdSedeCompania { get; set; }

	[DataMember]
	public bool Activo { get; set; }

	[DataMember]
	public DateTime FechaCreacion { get; set; }

	[DataMember]
	public string PosId { get; set; }

	[DataMember]
	public string IdCaja { get; set; }

	/// <summary>
	/// AnchoTexto is an int that reads 0 when unset. The bools below read false, so a fresh
	/// instance has ImpresoraFiscal, UsarEfectosImpresoraFiscal and EnProcesoCierre all off.
	/// </summary>
	[DataMember]
	public int AnchoTexto { get; set; }

	[DataMember]
	public bool ImpresoraFiscal { get; set; }

	[DataMember]
	public bool UsarEfectosImpresoraFiscal { get; set; }

	[DataMember]
	public bool EnProcesoCierre { get; set; }

	// Navigation data members

	[DataMember]
	public virtual RecargasNovaredCredenciales RecargasNovaredCredenciales { get; set; }
}
