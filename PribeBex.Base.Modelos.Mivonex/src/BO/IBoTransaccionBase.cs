/*
 * Contract for objects exposing an optional integer code and the data of their transaction.
 */
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Costos;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;
using System.Text.Json.Nodes;

#nullable enable
namespace PribeBex.Base.Modelos.Mivonex.BO
{
    public interface IBoTransaccionBase
    {
        /// <summary>
        /// Nullable, so callers must check HasValue before using the code.
        /// </summary>
        int? Codigo { get; }

        PribeBex.Base.Modelos.Mivonex.BO.Transacciones.InfoTransaccion DatosTransaccion { get; }
    }
}
