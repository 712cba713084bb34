using PribeBex.Base.Extensiones;
using PribeBex.Base.Modelos.Core.Acceso.Base;
using PribeBex.Base.Modelos.Core.BaseSistema;
using PribeBex.Base.Modelos.Core.BaseSistema.Contactos;
using PribeBex.Base.Modelos.Core.BaseSistema.Monedas;
using PribeBex.Base.Modelos.Core.BaseSistema.Tributacion.DTE;
using PribeBex.Base.Modelos.Core.Etiquetas;
using PribeBex.Base.Modelos.Core.Etiquetas.Campos;
using PribeBex.Base.Modelos.Core.ModelosEtiquetados.Base;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Almacenes;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Costos;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Items;
using PribeBex.Base.Modelos.Mivonex.BO.Producciones;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using System.Collections.Frozen;

#nullable enable
namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario
{
    /// <summary>
    /// Members carry explicit or implicit values, so adding or reordering them shifts what is
    /// stored; Entrada is 0 and 1 is left unused.
    /// </summary>
    public enum TipoMovimientoInventario
    {
        Entrada,
        /// <summary>
        /// Pinned to 2 rather than following Entrada, so the gap at 1 stays fixed even if members
        /// are inserted above.
        /// </summary>
        Venta = 2
    }
}
