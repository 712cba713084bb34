/*
 * Adds nothing to the generated cash-register model it inherits.
 */
using PribeBex.Base.ModelosGenerados.Mivonex;

namespace PribeBex.Base.Modelos.Mivonex.BP.Mivonex;
public class Caja : CajaGenerado
{
}
