using PribeBex.Base.ModelosGenerados.Mivonex.Saas;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.Base.Modelos.Mivonex.BP.Saas;
/// <summary>
/// This empty subclass adds nothing, so it behaves exactly like clientesSaaSGenerado.
/// </summary>
public class clientesSaaS : clientesSaaSGenerado
{
}
