/*
 * RenglonListadoTituloDescripcion specialized with Cliente as its type argument.
 */
using PribeBex.Base.Modelos.Fichas.ListadosRapidos;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class RenglonClienteVenta : RenglonListadoTituloDescripcion<Cliente>
{

}
