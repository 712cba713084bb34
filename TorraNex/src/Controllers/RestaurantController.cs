/*
 * Serves the restaurant screens: loading open accounts, saving an account and then printing its
 * kitchen orders and proforma, and returning button images. The [action] route token makes each
 * method name part of the path, so ImagenBoton answers at api/restaurant/ImagenBoton/{id}. Both
 * account actions set up a CuentasAbiertasFactory with the default company, the database user and
 * ConfiguracionHabladorPredeterminada before calling it.
 */
namespace TorraNex.Controllers
{
    [Route("api/restaurant/[action]")]
    public class RestaurantController : SyretroController
    {
        /// <summary>
        /// Kept so GuardarCuenta can read NoEmitirComandas from the server options.
        /// </summary>
        private IOptions<OpcionesSrv> _opcionesSrv;

        public RestaurantController(ILogger<RestaurantController> logger, IOptions<OpcionesSrv> opcionesSrv, ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
        {
            _opcionesSrv = opcionesSrv;
        }

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> CuentasAbiertas([FromBody] RequestModelCuentasAbiertas model)
        {
            return await RespuestaJsonModeloObjetoAsync
            (
                null,
                null,
                async servicio =>
                {
                    CuentasAbiertas salida = null;
                    var configuracionHablador = ConfiguracionHabladorPredeterminada(servicio);
                    // Every selection field from the request is copied onto the factory before
                    // Generar runs, and Generar then receives the inventory and security contexts.
                    var fact = new CuentasAbiertasFactory(servicio.CompaniaPredeterminada, servicio.UsuarioDbMivonex)
                    {
                        IdAmbiente = model.Ambiente,
                        IdMesa = model.Mesa,
                        IdVenta = model.IdVenta,
                        CrearNuevo = model.CrearNuevo,
                        PuntoDeVenta = model.PuntoDeVenta,
                        SoloAmbienteSinMesas = model.SoloAmbienteSinMesas,
                        ConfiguracionHablador = configuracionHablador
                    };
                    salida = await fact.Generar(servicio.InvContext, servicio.SecurityContext);
                    return salida;
                }
                ,
                true,
                model.p,
                null
            );
        }

        [HttpGet("{id}")]
        public async Task<IActionResult> ImagenBoton(int id)
        {
            // Ids 0 and -1 are served from embedded resources: 0 gives the placeholder image and
            // -1 the back image, while any other id goes to RespuestaImagen.
            if (id == 0 || id == -1)
            {
                var resourceName = id == 0 ? "Drawable.ic_placeholder_image72.png" : "Drawable.ic_back_orange_image72.png";
                Stream stream = Recursos.ResourceStream(resourceName);
                if (stream != null)
                {
                    // Rewinds a seekable resource stream so the copy starts at its first byte even
                    // if it was read before.
                    if (stream.CanSeek)
                    {
                        stream.Seek(0, SeekOrigin.Begin);
                    }
                    using var ms = new MemoryStream();
                    stream.CopyTo(ms);
                    // A missing resource, or one that copies zero bytes, answers 404; the MIME
                    // type comes from the resource name's extension.
                    if (ms.Length > 0)
                    {
                        return File(ms.ToArray(), MimeMapping.MimeUtility.GetMimeMapping(resourceName));
                    }
                }
                return NotFound();
            }
            return await RespuestaImagen(id, null, 300, false);
        }

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> GuardarCuenta([FromBody] RequestModelCuentaAbierta model)
        {
            // Declared outside the lambda so the last argument, () => semaforoConcurrencia, can
            // read the value assigned while saving.
            SemaforoConcurrencia semaforoConcurrencia = null;
            return await RespuestaJsonModeloObjetoAsync
            (
                null,
                null,
                async servicio =>
                {
                    OpcionesSrv opcionesSrv = _opcionesSrv?.Value;
                    CuentasAbiertasFactory factory = new CuentasAbiertasFactory(servicio.CompaniaPredeterminada, servicio.UsuarioDbMivonex)
                    {
                        PuntoDeVenta = model.Cuenta.PuntoDeVenta,
                        SoloAmbienteSinMesas = model.SoloAmbienteSinMesas,
                        ConfiguracionHablador = ConfiguracionHabladorPredeterminada(servicio),
                        CrearNuevo = false
                    };

                    List<Win32RawPrinter> listadoPrinters = null;
                    // Comandas are suppressed only when the server options say so; with no options
                    // the flag is false.
                    var salida = await factory.GuardarCuenta(servicio.InvContext, servicio.SecurityContext, model.Cuenta, servicio.EstacionDeTrabajo, opcionesSrv?.NoEmitirComandas ?? false);
                    semaforoConcurrencia = salida.SemaforoConcurrencia;
                    Win32RawPrinter printerProforma = salida.PrinterProforma;
                    // Kitchen orders are generated only when saving returned a semaphore with no
                    // error. Otherwise the list stays null and only the proforma, if any, is
                    // queued.
                    if (semaforoConcurrencia != null && !semaforoConcurrencia.HuboError)
                    {
                        listadoPrinters = await servicio.InvContext.GenerarComandas(servicio.SecurityContext, model.Cuenta.IdVenta.Value, servicio.EstacionDeTrabajo);
                    }
                    // Order printers go into the queue first, skipping nulls, then the proforma,
                    // and the queue is processed once.
                    var colaComandas = new ColaRawPrinter();
                    listadoPrinters?.ForEach(p =>
                    {
                        if (p != null)
                        {
                            colaComandas.Agregar(p);
                        }
                    });
                    if (printerProforma != null)
                    {
                        colaComandas.Agregar(printerProforma);
                    }
                    colaComandas.Procesar();
                    return salida.CuentasAbiertas;
                }
                ,
                true,
                model.p,
                () => semaforoConcurrencia
            );
        }
    }
}
