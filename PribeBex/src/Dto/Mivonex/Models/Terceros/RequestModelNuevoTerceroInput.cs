/*
 * Request model whose payload is a NuevoTerceroInput.
 */
namespace PribeBex.Dto.Mivonex.Models.Terceros;
public class RequestModelNuevoTerceroInput : RequestModelBase<NuevoTerceroInput>
{ }
