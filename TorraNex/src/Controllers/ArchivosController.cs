/*
 * Uploads, serves and removes externally registered files through the base class wrapper
 * RespuestaJsonModeloObjetoAsync. Each action captures the registry result in a local inside the
 * wrapper's callback, then builds its own HTTP response from that local. Uploads and downloads
 * share the root RutaInicioUpload.
 */
using System.Net;
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.BO.Imagenes;
using PribeBex.Base.Utils.Imagenes;
using PribeBex.DataContext.Mivonex;
using PribeBex.Srv.Models;
using TorraNex.Services;
using TorraNex.Models;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Prime.Models;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace TorraNex.Controllers;

[ApiController]
[Authorize(AuthenticationSchemes = "Bearer")]
[Route("api/archivos")]
public class ArchivosController : SyretroController {
    public ArchivosController(ILogger<ArchivosController> logger, IOptions<OpcionesSrv> opcionesSrv,
        ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService) {
    }

    [HttpPost]
    public async Task<IActionResult> SubirArchivo() {
        // Only the first form file is handled; a request without files makes this index throw
        // before anything is registered.
        var formFile = Request.Form.Files[0];

        ModelBaseInt? respuesta = null;

        // The callback runs only when the wrapper finds a default company; otherwise respuesta
        // stays null and Ok carries no id.
        await RespuestaJsonModeloObjetoAsync(false, null, null, async (ISyretroService servicio) => {

            respuesta = await ExtensionesImagenes.RegistrarArchivoExterno(servicio.SecurityContext,
                formFile.FileName, formFile.ContentType, HttpContext.Connection.RemoteIpAddress);

            string uploadDir = ExtensionesImagenes.RutaInicioUpload;

            // Sugestion is the registry-chosen name, which ties the saved file to the new record's
            // Id returned below.
            var filePath = Path.Combine(uploadDir, respuesta.Sugestion);

            await using (var fileStream = new FileStream(filePath, FileMode.Create)) {
                await formFile.CopyToAsync(fileStream);
            }

            // For example, upload.png becomes upload.jpg and is converted at quality 90, while a
            // name already ending in .jpg is left alone; the comparison is exact, so .jpeg or .JPG
            // uploads are converted too.
            string? destinoConvertido = Path.ChangeExtension(filePath, ".jpg");
            
            if (destinoConvertido != filePath) {
                Conversiones.ConvertirAJpg(filePath, destinoConvertido, 90);
            }
            
            return true;
        });

        return Ok(respuesta?.Id.ToString());
    }
    
    [HttpGet]
    public async Task<IActionResult> Cargar([FromQuery] string load) { 
        // Non-numeric, zero or negative ids skip the lookup and reach the 400 response.
        if (int.TryParse(load, out int idArchivo) && idArchivo > 0) {
            ModelBaseNombreInt? respuesta = null;

            var resultado = await RespuestaJsonModeloObjetoAsync(false, null, null, async (servicio) => {
                respuesta = await ExtensionesImagenes.InfoArchivoExterno(servicio.SecurityContext, idArchivo);
                return true;
            });

            // A null record or a non-positive id also ends in 400; 404 is returned only when the
            // record exists but its file is absent on disk.
            if (respuesta != null && respuesta.Id > 0) {
                string baseDir = ExtensionesImagenes.RutaInicioUpload; // mismo directorio usado para guardar
                var filePath = Path.Combine(baseDir, respuesta.Nombre);

                if (System.IO.File.Exists(filePath)) {
                    var bytes = await System.IO.File.ReadAllBytesAsync(filePath);

                    // Sugestion is sent as the content type and Nombre as the download file name.
                    return File(bytes, respuesta.Sugestion, respuesta.Nombre);
                }

                return NotFound(new ArchivoCargadoStatusModel() { Status = "error", Msg = "Archivo no encontrado." });
            }
        }

        return BadRequest(new ArchivoCargadoStatusModel() { Status = "error", Msg = "ID de archivo inválido." });
    }
    
    [HttpDelete]
    public async Task<IActionResult> ReversarArchivo() {
        // The id arrives as raw body text; for example, a body of 42 asks to remove record 42.
        using var reader = new StreamReader(Request.Body, System.Text.Encoding.UTF8);
        var bodyText = await reader.ReadToEndAsync();

        if (int.TryParse(bodyText, out int idArchivo) && idArchivo > 0) {
            ModelBaseInt? respuesta = null;

            var resultado = await RespuestaJsonModeloObjetoAsync(false, null, null, async (servicio) => {
                respuesta = await ExtensionesImagenes.QuitarArchivoRegistrado(
                    servicio.SecurityContext, 
                    idArchivo);
                return true;
            });

            // Id 0 means nothing was removed (404), and a positive id means success; a null or
            // negative result falls through to 400.
            if (respuesta != null && respuesta.Id == 0) {
                return NotFound(new ArchivoCargadoStatusModel() { Status = "error", Msg = "Archivo no encontrado o ya eliminado." });
            } else if (respuesta != null && respuesta.Id > 0) {
                return Ok(new ArchivoCargadoStatusModel() { Status = "success" });
            }
        }

        return BadRequest(new ArchivoCargadoStatusModel() { Status = "error", Msg = "ID de archivo inválido." });
    }
}
