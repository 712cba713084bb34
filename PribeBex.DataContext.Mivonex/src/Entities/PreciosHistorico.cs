/*
 * Records one price adjustment for an item in a price list: the new and previous price, their Ext
 * counterparts, when and by whom it was made, and the margin, financing, currency and tip settings
 * that go with it. It has no navigation members, so a row links to other data only through its Id
 * and code strings.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable CA1002 // no reemplazar la lista, el enterprise ya está en producción
#pragma warning disable CA1056 // No sustituya las propiedades del datasource por métodos

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Registra el histórico de ajustes de precios de ventas para cada item
/// </summary>
[DataContract]
public class PreciosHistorico
{
	// Columns

	[DataMember]
	public int IdPrecioHistorico { get; set; }

	[DataMember]
	public string IdLista { get; set; }

	[DataMember]
	public string IdItem { get; set; }

	/// <summary>
	/// Precio and PrecioAnterior are both nullable, so a row can hold Precio 12.50 with
	/// PrecioAnterior null. Code that compares them must handle the missing side.
	/// </summary>
	[DataMember]
	public decimal? Precio { get; set; }

	[DataMember]
	public decimal? PrecioAnterior { get; set; }

	[DataMember]
	public DateTime? FechaAjuste { get; set; }

	[DataMember]
	public string IdUsuario { get; set; }

	/// <summary>
	/// Exento and Fijo are nullable bytes, not bools, so callers test them against numbers and must
	/// also handle null.
	/// </summary>
	[DataMember]
	public byte? Exento { get; set; }

	[DataMember]
	public decimal? PrecioExt { get; set; }

	[DataMember]
	public decimal? PrecioAnteriorExt { get; set; }

	[DataMember]
	public byte? Fijo { get; set; }

	[DataMember]
	public string IdUnidad { get; set; }

	[DataMember(EmitDefaultValue = false)]
	public byte[] Rwvs { get; set; }

	[DataMember]
	public string ModificadoPor { get; set; }

	[DataMember]
	public DateTime? ModificadoFecha { get; set; }

	[DataMember]
	public decimal? MargenFijado { get; set; }

	[DataMember]
	public string Inv { get; set; }

	/// <summary>
	/// From here on most members are non-nullable value types. An unset TipoFinanciamiento,
	/// FinanciamientoCuotaInicial or MargenFijadoModalidad therefore reads as 0, while MargenFijado
	/// above and Plu below can still be null.
	/// </summary>
	[DataMember]
	public byte TipoFinanciamiento { get; set; }

	[DataMember]
	public decimal FinanciamientoCuotaInicial { get; set; }

	[DataMember]
	public decimal FinanciamientoValorAuxiliar1 { get; set; }

	[DataMember]
	public string ItemCapaCodigo { get; set; }

	[DataMember]
	public byte MargenFijadoModalidad { get; set; }

	[DataMember]
	public decimal MargenFijadoRedondearA { get; set; }

	[DataMember]
	public int? Plu { get; set; }

	[DataMember]
	public decimal MargenFijadoRestarDespuesDeRedondear { get; set; }

	[DataMember]
	public bool MargenFijadoRedondearBaseImponible { get; set; }

	[DataMember]
	public string MonedaExtranjera { get; set; }

	[DataMember]
	public string MonedaExtranjeraMercado { get; set; }

	[DataMember]
	public decimal PorcentajeTip { get; set; }
}
