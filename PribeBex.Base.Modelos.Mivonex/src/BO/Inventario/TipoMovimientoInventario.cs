/*
 * Two members with values 0 and 2; the value 1 has no name.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Costos;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using System.Collections.Frozen;

#nullable enable
namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario
{
    public enum TipoMovimientoInventario
    {
        /// <summary>
        /// Implicitly 0, so a default-initialized value reads as Entrada.
        /// </summary>
        Entrada,
        Venta = 2
    }
}
