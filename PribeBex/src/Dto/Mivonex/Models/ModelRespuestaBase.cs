/*
 * Base for response models that gather error, warning and success messages in three lists and turn
 * them into toast notifications. The count properties read the lists null-safely, so a list set to
 * null counts as zero and is skipped. GetToasts reads the lists in a fixed order and never changes
 * them.
 */
using PribeBex.Base.Shared;

namespace PribeBex.Dto.Mivonex.Models;

public abstract class ModelRespuestaBase : IProporcionaToast
{

	public bool RequestPermisoSyretroOk { get; set; }

	public int TotalErrores => Errores?.Count ?? 0;

	public int TotalAdvertencias => Advertencias?.Count ?? 0;

	public int TotalMensajesOk => MensajesOk?.Count ?? 0;

	/// <summary>
	/// Builds a new list on each call: success messages first, then warnings, then errors; e.g. two
	/// errors and one warning yield three toasts with the warning first.
	/// </summary>
	public List<ToastModel> GetToasts()
	{
		var entregables = new List<ToastModel>();
		if (TotalMensajesOk > 0)
		{
			foreach (string mensajeOk in MensajesOk)
			{
				entregables.Add(new ToastModel
				{
					Mensaje = mensajeOk,
					Severidad = Severidad.OK
				});
			}
		}

		if (TotalAdvertencias > 0)
		{
			foreach (string mensajeAdvertencia in Advertencias)
			{
				entregables.Add(new ToastModel
				{
					Mensaje = mensajeAdvertencia,
					Severidad = Severidad.Advertencia
				});
			}
		}

		if (TotalErrores > 0)
		{
			foreach (string mensajeError in Errores)
			{
				entregables.Add(new ToastModel
				{
					Mensaje = mensajeError,
					Severidad = Severidad.Error
				});
			}
		}

		return entregables;
	}

	public List<string> Errores { get; set; } = [];

	public List<string> Advertencias { get; set; } = [];

	public List<string> MensajesOk { get; set; } = [];

}
