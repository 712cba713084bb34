/*
 * Checks customer data for sales: finding a customer by WhatsApp number and checking whether a new
 * Rif number or email is valid. The WhatsApp lookup goes through Ubicar together with the default
 * company's country code, while the two checks run on the posted content.
 */
namespace TorraNex.Controllers
{
    [Route("api/ventas/clientes/[action]")]
    public class VentasClientesController : SyretroController
    {
        public VentasClientesController(ILogger<VentasClientesController> logger, IOptions<OpcionesSrv> opcionesSrv, ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
        {
        }

        [Authorize(Policy = "Usuario")]
        [HttpGet]
        public async Task<IActionResult> WhatsApp([FromQuery] string CodigoPais, [FromQuery] string Cuerpo)
        {
            // The two query values form a NumeroTelefonico, and the default company's country code
            // is passed as well; that code is null when there is no default company.
            return await RespuestaJsonModeloObjetoAsync
            (
                null,
                null,
                servicio => Modelos.Mivonex.Fichas.Ubicar.UbicarClientePorWhatsApp
                (
                    servicio.InvContext,
                    new NumeroTelefonico
                    {
                        CodigoPais = CodigoPais,
                        Cuerpo = Cuerpo
                    },
                    servicio.CompaniaPredeterminada
                    ?.CodigoPais
                )
                ,
                false,
                null,
                null
            );
        }
        /// <summary>
        /// Unlike WhatsApp, this action and NuevoEmailOk authorize through the JWT bearer scheme
        /// instead of the Usuario policy.
        /// </summary>
        [Authorize(AuthenticationSchemes = JwtBearerDefaults.AuthenticationScheme)]
        [HttpPost]
        public async Task<IActionResult> NuevoRifOk([FromBody] RequestModelStringBase model)
        {
            // model.Contenido runs the check itself against the inventory context and the default
            // company; c and s are taken from the body.
            return await RespuestaJsonModeloObjetoAsync
            (
                model.c,
                model.s,
                servicio => model.Contenido.NuevoNumeroRifValido(servicio.InvContext, servicio.CompaniaPredeterminada)
                ,
                false,
                null,
                null
            );
        }

        [Authorize(AuthenticationSchemes = JwtBearerDefaults.AuthenticationScheme)]
        [HttpPost]
        public async Task<IActionResult> NuevoEmailOk([FromBody] RequestModelStringBase model)
        {
            // Same flow as NuevoRifOk, with the email check in place of the Rif one.
            return await RespuestaJsonModeloObjetoAsync
            (
                model.c,
                model.s,
                servicio => model.Contenido.NuevoEmailValido(servicio.InvContext, servicio.CompaniaPredeterminada)
                ,
                false,
                null,
                null
            );
        }
    }
}
