/*
 * Serves two user-policy POST endpoints under api/imagenes, each running its work as a callback
 * through the base controller's RespuestaJsonModeloObjetoAsync, which hands it a service object.
 * One stores the posted image content through InventarioFactory with that service's inventory
 * context and returns the resulting integer id; the other passes posted image bytes to
 * MediaFactory's background-removal call and returns the request's content.
 */
using TorraNex.Services;
using PribeBex.Base.Media;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Tipos.Media;
using PribeBex.Dto.Mivonex.Models.Inventario;
using PribeBex.Dto.Mivonex.Mivonex;
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;
using PribeBex.Srv.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
namespace TorraNex.Controllers
{

    [Route("api/imagenes")]
    public class ImagenesController : SyretroController
    {
        /// <summary>
        /// Keeps no state of its own; every dependency goes to the base controller.
        /// </summary>
        public ImagenesController(ILogger<ImagenesController> logger, IOptions<OpcionesSrv> opcionesSrv, ISyretroService syretroRemoteService) : 
            base(logger, opcionesSrv, syretroRemoteService)
        {

        }
        /// <summary>
        /// Guarda una imagen en la bd a partir de un base64
        /// </summary>
        [HttpPost()]
        [Authorize(Policy = nameof(TiposPoliticasAutenticacionUsuario.Usuario))]
        public async Task<IActionResult> GuardarImagen([FromBody] RequestModelImagenItem model)
        {
            return await RespuestaJsonModeloObjetoAsync<RespuestaSimpleEntero>(modelo: model, async (servicio) =>
            {
                // Uses the inventory context supplied by the base controller's service rather than
                // creating one.
                var idImagen = await InventarioFactory.ActualizarImagenEnDb(model.Contenido, servicio.InvContext);
                return new RespuestaSimpleEntero(idImagen);
            });
               
             }


        [HttpPost("quitarfondo")]
        [Authorize(Policy = nameof(TiposPoliticasAutenticacionUsuario.Usuario))]
        public async Task<IActionResult> QuitarFondo([FromBody] RequestModelBinariosImagen model)
        {
            return await RespuestaJsonModeloObjetoAsync<BinariosImagen>(modelo: default, async (servicio) =>
            {
                var eliminaFondoKey = "<ELIMINAFONDO_API_KEY>"; // Consigue tu API Key en https://www.eliminafondo.com/api
                var imagenEnBinarios = model.Contenido;
                // A null Contenido skips the background-removal call and leaves the flag null.
                bool? imagenTransparente = imagenEnBinarios is null ? null : await MediaFactory.QuitarFondoImagen(imagenEnBinarios, eliminaFondoKey, model.FormatoSalida, model.Recortar);
                // The response carries the request's own Contenido object.
                return model.Contenido;
            });
               
             }
    }
}
