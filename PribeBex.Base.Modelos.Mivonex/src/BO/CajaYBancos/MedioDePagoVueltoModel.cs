using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

/// <summary>
/// Forma de pago con que se puede entregar vuelto, con su tope.
/// </summary>
public class MedioDePagoVueltoModel : MedioDePagoEncabezado
{
    public MedioDePagoVueltoModel(FormasDePago registro)
    {
        Id = registro.IdFormaDePago;
        Nombre = registro.Descripcion;
        Fisico = registro.Fisico;
        PermiteVuelto = registro.PermiteVuelto == 1;
        VueltoMaximo = registro.VueltoMaximo;
        CodigoMoneda = registro.MonedaExtranjera;
    }

    public bool PermiteVuelto { get; set; }

    /// <summary>
    /// Tope del vuelto; 0 es sin tope.
    /// </summary>
    public decimal VueltoMaximo { get; set; }

    /// <summary>
    /// Moneda extranjera de la forma de pago, o null si es en moneda local.
    /// </summary>
    public string? CodigoMoneda { get; set; }
}
