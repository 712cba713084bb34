/*
 * Report contract exposing company, info, permissions and a data-present flag, on top of
 * IConsumeBaseDeDatos.
 */
using PribeBex.Base.Interfaces;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes
{
    public interface IReporteBase: IConsumeBaseDeDatos
    {
        bool TieneDatos { get; }
        DatosCompaniaReporte Compania { get; }
        InfoReporte Info { get; }
        PermisosReporte Permisos { get; }
    }
}
