/*
 * Request model typed over the restaurant account line entity.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

namespace PribeBex.Dto.Mivonex.Models.CarritoPedidos;

public class RequestModelRenglonCuenta : RequestModelBase<RenglonCuenta>;
