/*
 * Confirmation input with an optional requested delivery date, defaulting to today.
 */
namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class ConfirmarNuevaCuentaInputModel
{
	public bool EspecificarFechaEntrega { get; set; }
	public DateTime FechaEntregaSolicitada { get; set; } = DateTime.Today;
}
