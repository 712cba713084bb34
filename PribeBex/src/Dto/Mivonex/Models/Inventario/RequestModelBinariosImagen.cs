/*
 * Image-binaries request with a crop flag and an output format, jpg by default.
 */
using PribeBex.Base.Tipos.Media;

namespace PribeBex.Dto.Mivonex.Models.Inventario;
public class RequestModelBinariosImagen : RequestModelBase<BinariosImagen>
{
	public bool Recortar { get; set; }

	public string FormatoSalida { get; set; } = "jpg";
}
