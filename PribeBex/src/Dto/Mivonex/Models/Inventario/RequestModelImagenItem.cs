/*
 * Request model whose payload type is the inventory Imagen.
 */
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

namespace PribeBex.Dto.Mivonex.Models.Inventario;
public class RequestModelImagenItem : RequestModelBase<Imagen>
{ }
