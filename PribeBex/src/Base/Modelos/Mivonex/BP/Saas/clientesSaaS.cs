/*
 * Adds nothing to the generated SaaS-client model it inherits.
 */
using PribeBex.Base.ModelosGenerados.Mivonex.Saas;

namespace PribeBex.Base.Modelos.Mivonex.BP.Saas;
public class clientesSaaS : clientesSaaSGenerado
{
}
