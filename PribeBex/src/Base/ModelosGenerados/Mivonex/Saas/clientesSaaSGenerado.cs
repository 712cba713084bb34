namespace PribeBex.Base.ModelosGenerados.Mivonex.Saas;

/// <summary>
/// Base generada del modelo de negocio: Cliente de la suscripción SaaS. Las propiedades propias van en la clase derivada.
/// </summary>
public class clientesSaaSGenerado
{
}
