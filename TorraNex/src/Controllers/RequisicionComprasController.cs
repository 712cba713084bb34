/*
 * Handles purchase requisitions under api/compras/requisicioncompras: saving one, reading one by
 * id and building a listing. Each of these goes through RespuestaJsonModeloObjetoAsync with the
 * injected service.
 */
namespace TorraNex.Controllers
{
    [Route("api/compras/requisicioncompras")]
    public class RequisicionComprasController : SyretroController
    {
        public RequisicionComprasController(ILogger<VentasController> logger, IOptions<OpcionesSrv> opcionesSrv, ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
        {
        }

        [HttpPost]
        public async Task<IActionResult> Post([FromBody] RequestModelRequisicionCompras model)
        {
            // The posted content saves itself, given the inventory context and the current
            // database user; c and s are taken from the body.
            return await RespuestaJsonModeloObjetoAsync
            (
                model.c,
                model.s,
                servicio => model.Contenido.GuardarRequisicionCompra(servicio.InvContext, servicio.UsuarioDbMivonex)
                ,
                false,
                null,
                null
            );
        }

        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            // The id is bound from the route, as in api/compras/requisicioncompras/15, and looked
            // up directly on the inventory context.
            return await RespuestaJsonModeloObjetoAsync
            (
                null,
                null,
                servicio => servicio.InvContext.ObtenerRequisicionCompra(id)
                ,
                false,
                null,
                null
            );
        }


        [HttpPost("listado")]
        public async Task<IActionResult> Listado([FromBody] PeticionListadoRequisicionCompras model)
        {
            // The request model builds the table itself from the inventory context and the
            // database user.
            return await RespuestaJsonModeloObjetoAsync
            (
                model.c,
                model.s,
                servicio => model.GenerarTablaRequisicionesCompras(servicio.InvContext, servicio.UsuarioDbMivonex)
                ,
                false,
                null,
                null
            );
        }
    }
}
