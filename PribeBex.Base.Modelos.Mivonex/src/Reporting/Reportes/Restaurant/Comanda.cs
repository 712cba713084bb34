/*
 * Report type with RenglonComanda rows that adds no members.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Restaurant.Renglones;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Restaurant
{
    public class Comanda:ReporteBase<RenglonComanda>
    {
    }
}
