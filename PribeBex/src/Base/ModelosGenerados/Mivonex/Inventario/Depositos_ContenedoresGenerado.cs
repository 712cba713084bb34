namespace PribeBex.Base.ModelosGenerados.Mivonex.Inventario;

/// <summary>
/// Base generada del modelo de negocio: Contenedor de un depósito. Las propiedades propias van en la clase derivada.
/// </summary>
public class Depositos_ContenedoresGenerado
{
}
