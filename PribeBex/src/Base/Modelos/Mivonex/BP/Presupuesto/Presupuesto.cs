/*
 * Adds nothing to the generated budget model it inherits.
 */
using PribeBex.Base.ModelosGenerados.Mivonex.Presupuesto;

namespace PribeBex.Base.Modelos.Mivonex.BP.Presupuesto;
public class Presupuesto : PresupuestoGenerado
{
}
