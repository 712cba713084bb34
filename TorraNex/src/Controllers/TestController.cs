/*
 * Provides an API-key protected test endpoint that looks up sales details for one fixed item code
 * in the default company's inventory. It returns null when that item cannot be loaded.
 */
namespace TorraNex.Controllers
{
    [Route("api/test")]
    public class TestController : SyretroController
    {
        public TestController(ILogger<TestController> logger, IOptions<OpcionesSrv> opcionesSrv, ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
        {
        }

        [HttpGet]
        [ApiKeyAuthFilter]
        public async Task<IActionResult> Index()
        {
            // The request model is built in code instead of being read from the request, so its c
            // and s are those of a freshly constructed RequestModelString.
            var model = new RequestModelString { Contenido = "COMPO" };
            return await RespuestaJsonModeloObjetoAsync
            (
                model.c,
                model.s,
                async servicio =>
                {
                    InfoItemVentaDetalles salida = null;
                    if (!string.IsNullOrWhiteSpace(model.Contenido))
                    {
                        var claveItemBarcode = new ItemUnidadInvCapaLista
                        {
                            Codigo = model.Contenido,
                            Inventario = servicio.CompaniaPredeterminada?.CodigoInventario
                        };
                        salida = await ObtenerInfoItemVentaAsync(servicio, salida, claveItemBarcode);
                    }
                    return salida;
                }
                ,
                false,
                null,
                null
            );
        }
        /// <summary>
        /// Loads a fresh InfoItemVentaDetalles using the default company, its currency and
        /// ConfiguracionHabladorPredeterminada; the optional boton is passed through unchanged.
        /// </summary>
        private async Task<InfoItemVentaDetalles> ObtenerInfoItemVentaAsync(ISyretroService servicio, InfoItemVentaDetalles salida, ItemUnidadInvCapaLista clave, Boton boton = null)
        {
            var configuracionHablador = ConfiguracionHabladorPredeterminada(servicio);
            InfoItemVentaDetalles infoItemVenta = new InfoItemVentaDetalles();
            await infoItemVenta.CargarInfoItemVentaDetalles
            (
                servicio.InvContext,
                servicio.SecurityContext,
                servicio.CompaniaPredeterminada,
                clave,
                boton,
                servicio.CompaniaPredeterminada.Moneda,
                configuracionHablador
            );
            // Only a successful load replaces salida; otherwise the caller's value comes back,
            // which from Index is null.
            if (infoItemVenta.CargadoOk)
            {
                salida = infoItemVenta;
            }
            return salida;
        }
    }
}
