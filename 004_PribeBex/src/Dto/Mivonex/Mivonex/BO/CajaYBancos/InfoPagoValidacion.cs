using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;

/// <summary>
/// Medios de pago con que se puede cobrar una cuenta.
/// </summary>
public class InfoPagoValidacion
{
    public bool DisponibleContado { get; set; }

    public List<MedioDePago>? MediosDePagoDisponibles { get; set; }
}
