/*
 * Response for a table view: the paging request that produced it, its rows, an optional totals
 * row, and paging info copied from that request once the total element count is known.
 */
using System.Collections.Generic;
using PribeBex.Base.Fichas.ElementosBusqueda;

namespace PribeBex.Dto.Mivonex.Models;

public class ModelRespuestaTabla<TPeticionClavesPadre, TRenglon> : ModelRespuestaBase
    where TPeticionClavesPadre : RequestModelPaginacionBase
{
    public TPeticionClavesPadre PeticionClavesPadre { get; set; }

    public List<TRenglon> Renglones { get; set; }

    public TRenglon Totales { get; set; }

    /// <summary>
    /// Zero when Renglones is null, so HayRenglones never throws on a missing list.
    /// </summary>
    public int NumeroRenglones
    {
        get
        {
            if (Renglones == null)
            {
                return 0;
            }

            return Renglones.Count;
        }
    }

	public bool HayRenglones => NumeroRenglones > 0;

	public Paginacion? Paginacion { get; set; }

	public bool TienePaginacion => Paginacion != null;


	/// <summary>
	/// Leaves Paginacion unchanged when the request carries no paging or totalElementos is zero or
	/// negative; otherwise copies base element, page limit and offset and records the total, e.g.
	/// 45.
	/// </summary>
	public void EstablecerPaginacionDesdePeticion(RequestModelPaginacionBase peticion, int totalElementos)
	{
		Paginacion paginacionPeticion = peticion.Paginacion ?? null;
		if (paginacionPeticion != null && totalElementos > 0)
		{
			Paginacion = new Paginacion
			{
				TotalElementos = totalElementos,
				ElementoBase = paginacionPeticion.ElementoBase,
				LimitePagina = paginacionPeticion.LimitePagina,
				Offset = paginacionPeticion.Offset
			};
		}
	}

}
