/*
 * Pin-based open-accounts request with optional Ambiente, Mesa and IdVenta filters; PuntoDeVenta
 * and TotalConImpuestoIncluido default to true.
 */
namespace PribeBex.Dto.Mivonex.Models.Restaurant;

public class RequestModelCuentasAbiertas : RequestModelPinBase
{
    public string? Ambiente { get; set; }
    public string? Mesa { get; set; }
    public int? IdVenta { get; set; }
    public bool CrearNuevo { get; set; }
    public bool SoloAmbienteSinMesas { get; set; }
	public bool PuntoDeVenta { get; set; } = true;
	public bool TotalConImpuestoIncluido { get; set; } = true;
}
