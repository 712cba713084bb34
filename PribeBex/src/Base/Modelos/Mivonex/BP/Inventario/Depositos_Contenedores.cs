/*
 * Adds nothing to the generated deposit-container model it inherits.
 */
using PribeBex.Base.ModelosGenerados.Mivonex.Inventario;

namespace PribeBex.Base.Modelos.Mivonex.BP.Inventario;
public class Depositos_Contenedores : Depositos_ContenedoresGenerado
{
}
