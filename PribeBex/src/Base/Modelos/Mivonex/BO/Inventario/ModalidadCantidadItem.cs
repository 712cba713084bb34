/*
 * Quantity modes numbered implicitly from 0; inserting a member renumbers later ones.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario;

public enum ModalidadCantidadItem
{
    Enteros,
    BalanzaKg,
    SiempreUno,
    Decimales,
    AreaM2,
    VolumenM3,
    BalanzaLibras,
    ValorFacialMonedaLocal,

}
