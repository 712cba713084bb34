/*
 * Binds the generic sale row to a nullable date and to a named model, and defines a named section
 * of sold-article lines.
 */
using PribeBex.Prime.Models;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

public class RenglonVentaResumen : RenglonVentaBase<DateOnly?>
{

}
public class RenglonVentaNombre : RenglonVentaBase<ModelBaseNombre> { };
public class RenglonArticuloVendidoSeccion : ModelBaseNombre
{
    /// <summary>
    /// Starts as an empty list, so it is never null for a new section.
    /// </summary>
    public List<CantidadConceptoMontoModel> Contenido { get; set; } = [];
}
