/*
 * Holds the customer choice for an order confirmation: a new customer, an existing one, and the
 * chosen branch. All three may be null.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Dto.Mivonex.Models.Ventas;

namespace PribeBex.Dto.Mivonex.Models.CarritoPedidos;

public class ConfirmacionPedido
{
    public ClienteInputModel? NuevoCliente { get; set; }
    public RenglonClienteVenta? ClienteExistente { get; set; }
    public ClienteSede? SedeSeleccionada { get; set; }
}
