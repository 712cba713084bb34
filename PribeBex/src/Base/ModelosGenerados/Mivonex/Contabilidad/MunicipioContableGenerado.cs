namespace PribeBex.Base.ModelosGenerados.Mivonex.Contabilidad;

/// <summary>
/// Base generada del modelo de negocio: Municipio usado en contabilidad. Las propiedades propias van en la clase derivada.
/// </summary>
public class MunicipioContableGenerado
{
}
