namespace PribeBex.Base.Modelos.BO.Dinero;

/// <summary>
/// Monedas con que se cobra en caja y los factores del día para convertir entre ellas.
/// </summary>
public class ReferenciaMonetaria
{
    public List<Factor> Factores { get; set; } = [];

    public Moneda? MonedaLocal { get; set; }

    public Moneda? MonedaExtranjera { get; set; }
}
