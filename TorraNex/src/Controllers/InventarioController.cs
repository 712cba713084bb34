/*
 * Exposes inventory endpoints under api/inventario for the current physical count, an incremental
 * item search and the registration of requests to add items. Each action hands
 * RespuestaJsonModeloObjetoAsync a lambda that receives the ISyretroService. The work goes through
 * that service's InvContext, default company or database user, so the controller keeps no state of
 * its own.
 */
namespace TorraNex.Controllers
{
    [Route("api/inventario")]
    public class InventarioController : SyretroController
    {
        public InventarioController(ILogger<InventarioController> logger, IOptions<OpcionesSrv> opcionesSrv, ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
        {
        }

        /// <summary>
        /// Builds an empty details object and lets InventarioFactory fill it for the barcode, using
        /// the default company's inventory code and the fixed "DEF" argument; the same instance is
        /// returned.
        /// </summary>
        private static async Task<InfoItemInventarioDetalles> ObtenerInfoItemInventarioAsync(ISyretroService servicio, string barcode)
        {
            InfoItemInventarioDetalles salida = new InfoItemInventarioDetalles();
            await InventarioFactory.CargarInfoItemInventarioDetalles(salida, servicio.InvContext, barcode, servicio.CompaniaPredeterminada.CodigoInventario, "DEF");
            return salida;
        }

        [Route("tomafisica/actual")]
        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> ChequeoActual([FromBody] RequestModelConteoItem model)
        {
            // Only model.ConteoActualizar reaches the factory; the c and s slots are null here,
            // while model.p is forwarded.
            return await RespuestaJsonModeloObjetoAsync
            (
                null,
                null,
                servicio => InventarioFactory.ObtenerTomaInventarioActualAsync(servicio.InvContext, model.ConteoActualizar)
                ,
                false,
                model.p,
                null
            );
        }

        [Route("items")]
        [Authorize(Policy = "Usuario")]
        [HttpGet]
        public async Task<IActionResult> Items([FromQuery]string c, [FromQuery]string s, [FromQuery]string terminoBusqueda)
        {
            // The query values c and s are forwarded as they are, and terminoBusqueda is searched
            // within the default company's inventory code.
            return await RespuestaJsonModeloObjetoAsync
            (
                c,
                s,
                servicio => Modelos.Mivonex.Fichas.BusquedaIncremental.ItemBoton(servicio.InvContext, terminoBusqueda, servicio.CompaniaPredeterminada.CodigoInventario)
                ,
                false,
                null,
                null
            );
        }

        [Route("items/solicitudregistro")]
        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> RegistrarSolicitudItem([FromBody]RequestModelItemSolicitudAgregar model)
        {
            return await RespuestaJsonModeloObjetoAsync
            (
                null,
                null,
                async servicio =>
                {
                    // A body without Solicitud registers nothing and answers with a new empty
                    // SolicitudItemAgregar instead of null.
                    if (model.Solicitud != null)
                    {
                        await InventarioFactory.RegistrarNuevaSolicitudItemAgregar
                        (
                            model.Solicitud,
                            servicio.InvContext,
                            servicio.UsuarioDbMivonex
                        );
                        // Returns the same instance that was passed to the factory, so the client
                        // sees whatever state it holds after registration.
                        return model.Solicitud;
                    }
                    return new SolicitudItemAgregar();
                }
                ,
                false,
                model.p,
                null
            );
        }
    }
}
