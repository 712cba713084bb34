/*
 * Item kinds numbered implicitly 0 to 2 in declaration order.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario;

public enum TipoItem
{
    Articulo,
    Compuesto,
    Servicio
}
