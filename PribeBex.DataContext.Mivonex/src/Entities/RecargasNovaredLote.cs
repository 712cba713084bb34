/*
 * Heads one batch of recharges for a given PosId. It records totals, a LogCode, a Receipt, who
 * sent it and whether it is Valido, and the constructor starts its RecargasNovared list empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Cabecera del lote de transacciones enviadas a Novared para aplicar las recargas electrónicas
/// </summary>
[DataContract]
public class RecargasNovaredLote
{
	// Constructor

	public RecargasNovaredLote() {
		this.RecargasNovared = [];
	}

	// Columns

	[DataMember]
	public int IdRecargaNovaredLote { get; set; }

	[DataMember]
	public DateTime Fecha { get; set; }

	[DataMember]
	public string PosId { get; set; }

	[DataMember]
	public int LogCode { get; set; }

	/// <summary>
	/// TotalTxn and TotalAmount are stored values that this class does not recompute from
	/// RecargasNovared. A batch of three recharges of 10 each shows 3 and 30 only if whoever wrote
	/// the row set them so.
	/// </summary>
	[DataMember]
	public int TotalTxn { get; set; }

	[DataMember]
	public decimal TotalAmount { get; set; }

	[DataMember]
	public string RealizadoPor { get; set; }

	[DataMember]
	public string IdEstacion { get; set; }

	[DataMember]
	public string Receipt { get; set; }

	[DataMember]
	public bool Valido { get; set; }

	// Navigation data members

	[DataMember]
	public virtual ICollection<RecargasNovared> RecargasNovared { get; set; }
}
