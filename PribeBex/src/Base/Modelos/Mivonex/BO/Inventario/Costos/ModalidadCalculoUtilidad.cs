/*
 * Byte-backed profit calculation modes, where MargenSobrePvp is another name for 1.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario.Costos;

public enum ModalidadCalculoUtilidad: byte
{
    CalculoUtilidadRespectoAlCosto = 0,
    CalculoUtilidadRespectoPrecioFinal=1,
    MargenSobrePvp = CalculoUtilidadRespectoPrecioFinal,
}
