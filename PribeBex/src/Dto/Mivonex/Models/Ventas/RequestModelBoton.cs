/*
 * Plain request model carrying one Boton alongside the base request fields.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class RequestModelBoton : RequestModelBase
{
	public Boton Boton { get; set; }
}
