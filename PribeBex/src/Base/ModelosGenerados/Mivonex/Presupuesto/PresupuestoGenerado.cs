namespace PribeBex.Base.ModelosGenerados.Mivonex.Presupuesto;

/// <summary>
/// Base generada del modelo de negocio: Presupuesto. Las propiedades propias van en la clase derivada.
/// </summary>
public class PresupuestoGenerado
{
}
