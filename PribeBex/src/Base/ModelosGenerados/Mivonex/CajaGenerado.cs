namespace PribeBex.Base.ModelosGenerados.Mivonex;

/// <summary>
/// Base generada del modelo de negocio: Caja. Las propiedades propias van en la clase derivada.
/// </summary>
public class CajaGenerado
{
}
