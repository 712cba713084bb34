/*
 * Holds the prices loaded for one item, unit and layer together with its cost and load state; a
 * null Precios list counts as zero prices.
 */
using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;

// ReSharper disable CheckNamespace
namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas;
// ReSharper restore CheckNamespace

public class PreciosItem : IConsumeBaseDeDatos, IProporcionaExcepcionManejada
{
	public ItemUnidadInvCapa? ItemUnidadInvCapa { get; set; }
	public CostoItem? CostoItem { get; set; }
	public int NumeroPrecios => Precios?.Count ?? 0;
	public bool TienePrecios => NumeroPrecios > 0;
	public List<PvpItem>? Precios { get; set; }
	
	public string? FijarLista { get; set; }
	public bool CargadoOk { get; set; }
	public Exception UltimoError { get; set; }
	
	/// <summary>
	/// Adds the unit to each title unless it is DEF, e.g. Detal becomes Detal (CAJA); every call
	/// appends it again.
	/// </summary>
	public void NormalizarTitulosPrecios()
	{
		if (ItemUnidadInvCapa != null && ItemUnidadInvCapa.Unidad != "DEF")
		{
			Precios?.ForEach(p =>
			{
				p.Titulo = $"{p.Titulo} ({ItemUnidadInvCapa.Unidad})";
			});
		}
	}
}
