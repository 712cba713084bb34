/*
 * Exposes the api/ventas endpoints that sales screens call to look up an item's sale details,
 * search clients and items, serve item and rotator images, and build catalog button levels. Most
 * actions hand the request's c and s values to the base class's RespuestaJsonModeloObjeto or
 * RespuestaJsonModeloObjetoAsync together with a lambda. That lambda gets an ISyretroService and
 * queries its contexts and default company, and its result becomes the JSON response. All four
 * item lookups end in the two private ObtenerInfoItemVentaAsync overloads, which fill an
 * InfoItemVentaDetalles either from an item/unit key or from a barcode.
 */
using TorraNex.Services;
using TorraNex.Client.Res;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Fichas.ListadosRapidos;
using PribeBex.Base.Modelos.Mivonex.BO.Imagenes;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Dto.Mivonex.Models.Ventas;
using PribeBex.Dto.Mivonex.Models.Primitivos;
using PribeBex.Srv.Models;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.IO;
using System.Linq;
using PribeBex.Base.Modelos.Mivonex.Fichas;

namespace TorraNex.Controllers
{
    /// <summary>
    /// The [action] token makes each action's method name the last route segment, for example
    /// api/ventas/Clientes.
    /// </summary>
    [Route("api/ventas/[action]")]
    public class VentasController : SyretroController
    {
        public VentasController(ILogger<VentasController> logger, IOptions<OpcionesSrv> opcionesSrv, ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
        { }

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> InfoItemVentaBoton ([FromBody] RequestModelBoton model) =>
            await RespuestaJsonModeloObjetoAsync<InfoItemVentaDetalles>(false, model.c, model.s,
                async servicio =>
                {
                    InfoItemVentaDetalles resultado = null;
                    // The button's key comes first, and its barcode is used only when no key comes
                    // back.
                    var clave = model.Boton.ItemUnidadInvCapaLista();
                    if (clave != null)
                    {
                        // The key's inventory is overwritten with the default company's inventory
                        // code, and it becomes null when there is no default company.
                        clave.Inventario = servicio.CompaniaPredeterminada?.CodigoInventario;
                        resultado = await ObtenerInfoItemVentaAsync(servicio, clave, model.Boton);
                    }
                    else if (!string.IsNullOrWhiteSpace(model.Boton.Item?.Barcode))
                    {
                        resultado = await ObtenerInfoItemVentaAsync(servicio, model.Boton.Item.Barcode);
                    }

                    // Stays null when the button has neither a key nor a non-blank barcode.
                    return resultado;
                },
                true);

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> InfoItemVentaCodigo([FromBody] RequestModelStringBase model) =>
           await RespuestaJsonModeloObjetoAsync<InfoItemVentaDetalles>(false, model.c, model.s,
                async servicio =>
                {
                    InfoItemVentaDetalles resultado = null;
                    if (!string.IsNullOrWhiteSpace(model.Contenido))
                    {
                        // The posted text is treated as an item code and scoped to the default
                        // company's inventory.
                        var clave = new ItemUnidadInvCapaLista
                        {
                            Codigo = model.Contenido,
                            Inventario = servicio.CompaniaPredeterminada?.CodigoInventario,
                        };

                        resultado = await ObtenerInfoItemVentaAsync(servicio, clave);
                    }

                    return resultado;
                },
                true);

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> InfoItemVentaCodigoACloud([FromBody] RequestModelStringBase model) =>
           await RespuestaJsonModeloObjetoAsync<InfoItemVentaDetalles>(false, model.c, model.s,
                async servicio =>
                {
                    InfoItemVentaDetalles resultado = null;
                    if (!string.IsNullOrWhiteSpace(model.Contenido))
                    {
                        // Unlike InfoItemVentaCodigo, this key gets no Inventario, so it keeps
                        // whatever value ItemUnidadInvCapaLista gives it by default.
                        var clave = new ItemUnidadInvCapaLista
                        {
                            Codigo = model.Contenido,
                        };

                        resultado = await ObtenerInfoItemVentaAsync(servicio, clave);
                    }

                    return resultado;
                },
                true);

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> InfoItemVentaBarcode([FromBody] RequestModelStringBase model)
        {
            // The posted text goes straight to the barcode overload. Unlike the other lookups, no
            // trailing true argument is passed.
            return await RespuestaJsonModeloObjetoAsync<InfoItemVentaDetalles>(false, model.c, model.s,
                async servicio =>
                {
                    InfoItemVentaDetalles resultado = null;
                    if (!string.IsNullOrWhiteSpace(model.Contenido))
                        resultado = await ObtenerInfoItemVentaAsync(servicio, model.Contenido);

                    return resultado;
                }
                );
        }

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public IActionResult UltimosPreciosActualizados([FromBody] RequestModelCajaDeBusqueda model) =>
            RespuestaJsonModeloObjeto<List<RenglonPrecioActualizado>>(false, model.c, model.s,
                servicio =>
                {
                    return new List<RenglonPrecioActualizado>();
                },
                false);

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> Clientes([FromBody] RequestModelCajaDeBusqueda model) =>
            await RespuestaJsonModeloObjetoAsync<List<RenglonListadoTituloDescripcion>>(false, model.c, model.s,
                async servicio =>
                {
                    var consulta = servicio.Context.Clientes.AsQueryable();
                    // A blank term leaves the query unfiltered, so every client is returned.
                    // Otherwise a client matches when the term appears in its description, id or
                    // Rif.
                    if (!model.TerminoBusquedaVacio)
                        consulta = consulta.Where(c => c.Descripcion.Contains(model.TerminoBusqueda) || c.IdCliente.Contains(model.TerminoBusqueda) || c.Rif.Contains(model.TerminoBusqueda));

                    // Projects each client to a code/title/description row (id, description, Rif)
                    // and reads without change tracking.
                    return await consulta
                        .Select(s => new RenglonListadoTituloDescripcion
                        {
                            Codigo = s.IdCliente,
                            Titulo = s.Descripcion,
                            Descripcion = s.Rif
                        })
                        .AsNoTracking()
                        .ToListAsync();
                });

        [HttpGet("{id}")]
        public async Task<IActionResult> ImagenItemVenta(int id)
        {
            // Id 0 returns a bundled placeholder image, and other ids are read through the base
            // class with the Item origin.
            if (id == 0)
            {
                var recursoPlaceholder = "Drawable.ic_placeholder_image72.png";
                var s = Recursos.ResourceStream(recursoPlaceholder);
                if (s != null)
                {
                    // Rewinds the resource stream when it can seek, so the copy starts at the
                    // first byte.
                    if (s.CanSeek) s.Seek(0, SeekOrigin.Begin);
                    using var ms = new MemoryStream();
                    s.CopyTo(ms);
                    // An empty or missing resource falls through to NotFound.
                    if (ms.Length > 0)
                    {
                        // The MIME type comes from the resource name's .png extension.
                        return File(ms.ToArray(), MimeMapping.MimeUtility.GetMimeMapping(recursoPlaceholder));
                    }
                }
                return NotFound();
            }
            else
            {
                return await RespuestaImagen(id, (int)OrigenImagen.Item);
            }
        }

        /// <summary>
        /// Returns the list of image pointers stored under the Rotator origin.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> ListadoImagenRotator([FromBody] RequestModelString model) =>
            await RespuestaJsonModeloObjetoAsync<ListadoPunteroImagenes>(false, model.c, model.s,
                async servicio =>
                    await servicio.Context.ListadoImagenes(OrigenImagen.Rotator));

        [HttpGet("{id}")]
        public async Task<IActionResult> ImagenRotator(int id)
        {
            // Unlike ImagenItemVenta, id 0 here has no placeholder and returns 404.
            if (id == 0)
                return NotFound();

            else
                return await RespuestaImagen(id, (int)OrigenImagen.Rotator);
        }

        [Authorize(Policy = "Usuario")]
        [HttpGet]
        public async Task<IActionResult> Items([FromQuery] string c, [FromQuery] string s, [FromQuery] string terminoBusqueda) =>
            await RespuestaJsonModeloObjetoAsync<List<RenglonItemBoton>>(false, c, s,
                async servicio =>
                    await BusquedaIncremental.ItemBoton(servicio.InvContext, terminoBusqueda, servicio.CompaniaPredeterminada.CodigoInventario));

        [Authorize(Policy = "Usuario")]
        [HttpGet]
        public async Task<IActionResult> ClientesVenta([FromQuery] string c, [FromQuery] string s, [FromQuery] string terminoBusqueda) =>
            await RespuestaJsonModeloObjetoAsync<List<RenglonClienteVenta>>(false, c, s,
                async servicio => await BusquedaIncremental.ClienteVenta(servicio.InvContext, new RequestModelCajaDeBusqueda(terminoBusqueda))
                );

        /// <summary>
        /// The route segments are bound to the parameters by name, so inv, idAmbiente and padre
        /// fill correctly even though they appear in a different order. Null is passed for c and s,
        /// and the company's Moneda value is cast to the Moneda enum.
        /// </summary>
        [HttpGet("{inv}/{idAmbiente}/{padre}")]
        public async Task<IActionResult> Catalogo(string idAmbiente, string inv, int padre) =>
            await RespuestaJsonModeloObjetoAsync<Botonera>(false, null, null,
                async servicio => await CuentasAbiertasFactory.BotoneraNivel(servicio.InvContext, servicio.SecurityContext, servicio.CompaniaPredeterminada, inv, idAmbiente, padre, true, (Moneda)servicio.CompaniaPredeterminada.Moneda));

        /// <summary>
        /// Shared by the button and code lookups. When a button comes with a non-blank barcode, the
        /// barcode load path wins over the key.
        /// </summary>
        private async Task<InfoItemVentaDetalles> ObtenerInfoItemVentaAsync(ISyretroService servicio, ItemUnidadInvCapaLista clave, Boton boton = null)
        {
            // The default configuration is loaded before the branch, so both load paths receive
            // the same configuration.
            var configuracionHablador = ConfiguracionHabladorPredeterminada(servicio);

            var infoItemVenta = new InfoItemVentaDetalles();
            // A button that carries a barcode is always loaded by barcode, even when its item/unit
            // key also resolved; the key path runs when the barcode is null, empty or
            // whitespace.
            if (string.IsNullOrWhiteSpace(boton?.Item?.Barcode))
            {
                await infoItemVenta.CargarInfoItemVentaDetalles(servicio.InvContext, servicio.SecurityContext, servicio.CompaniaPredeterminada, clave, boton, servicio.CompaniaPredeterminada.Moneda, configuracionHablador);
            }
            else
            {
                // Uses the same barcode load call and the same two "DEF" arguments as the
                // barcode-only overload, with the default company's inventory code.
                await infoItemVenta.CargarInfoItemVentaDetalles(servicio.InvContext, servicio.SecurityContext, servicio.CompaniaPredeterminada, boton.Item.Barcode, servicio.CompaniaPredeterminada.CodigoInventario, "DEF", "DEF", servicio.CompaniaPredeterminada.Moneda, configuracionHablador);
            }

            return infoItemVenta;
        }

        private async Task<InfoItemVentaDetalles> ObtenerInfoItemVentaAsync(ISyretroService servicio, string barcode)
        {
            var configuracionHablador = ConfiguracionHabladorPredeterminada(servicio);

            var infoItemVenta = new InfoItemVentaDetalles();
            // The barcode is used as given and is always scoped to the default company's inventory
            // code, its currency and the default configuration.
            await infoItemVenta.CargarInfoItemVentaDetalles(servicio.InvContext, servicio.SecurityContext, servicio.CompaniaPredeterminada, barcode, servicio.CompaniaPredeterminada.CodigoInventario, "DEF", "DEF", servicio.CompaniaPredeterminada.Moneda, configuracionHablador);

            return infoItemVenta;
        }

    }

}
