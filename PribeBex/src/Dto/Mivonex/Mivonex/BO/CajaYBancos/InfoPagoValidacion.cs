using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;

/// <summary>
/// Medios de pago con que se puede cobrar una cuenta.
/// </summary>
public class InfoPagoValidacion
{
    public bool DisponibleContado { get; set; }

    public List<MedioDePago>? MediosDePagoDisponibles { get; set; }

    /// <summary>
    /// Monedas de la caja y factores del día.
    /// </summary>
    public Base.Modelos.BO.Dinero.ReferenciaMonetaria? Referencia { get; set; }

    /// <summary>
    /// Formas de pago con que se puede dar vuelto, primero las que lo permiten.
    /// </summary>
    public IReadOnlyList<MedioDePagoEncabezado>? FormasDePagoVuelto { get; set; }

    public bool RequiereVuelto { get; set; }

    public bool RequiereOVueltoAcumulado { get; set; }

    public bool CajaValida { get; set; }

    public decimal MontoCaja { get; set; }

    public Base.Modelos.BO.Dinero.Moneda? MonedaCaja { get; set; }

    public Base.Modelos.BO.Dinero.Moneda? MonedaCompania { get; set; }
}
