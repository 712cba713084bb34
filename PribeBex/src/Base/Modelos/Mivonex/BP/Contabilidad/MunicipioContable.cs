/*
 * Adds nothing to the generated accounting-municipality model it inherits.
 */
using PribeBex.Base.ModelosGenerados.Mivonex.Contabilidad;
using System.ComponentModel.DataAnnotations.Schema;

namespace PribeBex.Base.Modelos.Mivonex.BP.Contabilidad;
public class MunicipioContable : MunicipioContableGenerado
{
}
