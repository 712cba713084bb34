/*
 * Manages uploaded files, which are recorded in ArchivosExternos and stored on disk under
 * RutaInicioUpload as "{id}.{format}". RegistrarArchivoExterno creates the record and tells the
 * caller which file name to write. InfoArchivoExterno reports that name and the MIME type, and
 * QuitarArchivoRegistrado marks the record inactive. ArchivoExternoARegistroImagenSyretro reads a
 * stored file, converting it to jpg first if needed, and saves it as an inventory image through
 * InventarioFactory.ActualizarImagenEnDb. ListadoImagenes returns the image ids for one origin.
 */
using System.Net;
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Tipos.Media;
using PribeBex.Base.Utils.Imagenes;
using PribeBex.Prime.Models;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using ArchivosExternos = PribeBex.DataContext.Mivonex.EntitiesSecurity.ArchivosExternos;

namespace PribeBex.Base.Modelos.Mivonex.BO.Imagenes;

public static class ExtensionesImagenes
{
    /// <summary>
    /// This is a settable static, so changing it changes the folder used by every later call in
    /// this class.
    /// </summary>
    public static string RutaInicioUpload { get; set; } = "C:\\SyretroPocketServer\\Uploads";

    /// <summary>
    /// Returns null for a non-positive id and an object with Id 0 for an unknown id. Otherwise
    /// Nombre is the on-disk name, e.g. id 42 with format "png" gives "42.png", and Sugestion holds
    /// the MIME type.
    /// </summary>
    public static async Task<ModelBaseNombreInt?> InfoArchivoExterno(this MivonexSecurityContext context, int idArchivo)
    {
        if (idArchivo <= 0)
        {
            return null;
        }

        ArchivosExternos? registro = await context.ArchivosExternos.FindAsync(idArchivo);
        if (registro is null)
        {
            var falla = new ModelBaseNombreInt();
            falla.Id = 0;
            return falla;
        }
        
        var salida = new ModelBaseNombreInt();
        salida.Id = registro.Id;
        salida.Nombre = $"{registro.Id}.{registro.Formato}";
        salida.Sugestion = registro.MimeType;
        return salida;
    }
    
    
    /// <summary>
    /// Marks the record inactive and leaves the file on disk untouched. It returns the id when it
    /// deactivates the record, Id 0 for an unknown id, and null for a non-positive id or a record
    /// that is already inactive.
    /// </summary>
    public static async Task<ModelBaseInt?> QuitarArchivoRegistrado(this MivonexSecurityContext context, int idArchivo)
    {
        if (idArchivo <= 0)
        {
            return null;
        }

        ArchivosExternos? registro = await context.ArchivosExternos.FindAsync(idArchivo);
        if (registro is null)
        {
            var falla = new ModelBaseInt();
            falla.Id = 0;
            return falla;
        }
        
        if (registro.Activo)
        {
            registro.Activo = false;
            await context.SaveChangesAsync();
            var salida = new ModelBaseInt();
            salida.Id = registro.Id;
            return salida;
        }
        else
        {
            return null;
        }
    }
    
    /// <summary>
    /// Returns the image id from ActualizarImagenEnDb, or null when the record or the file to read
    /// is missing.
    /// </summary>
    public static async Task<int?> ArchivoExternoARegistroImagenSyretro(this MivonexSecurityContext context, MivonexInvContext invContext, int id, 
        int codigoOrigenN, string codigoOrigenString, OrigenImagen tipoOrigen, bool obligarJpg = true, 
        CancellationToken cancellationToken = default)
    {
        ArchivosExternos? registroArchivoExterno = await context.ArchivosExternos.FindAsync(new object[] { id }, cancellationToken);
        if (registroArchivoExterno is null)
        {
            return null;
        }

        string formatoLocal = registroArchivoExterno.Formato;
        
        // A non-jpg file is converted only when obligarJpg is true; otherwise it is read in its
        // original format.
        if (formatoLocal != "jpg")
        {
            if (obligarJpg)
            {
                string rutaConvertida = Path.Combine(RutaInicioUpload, $"{id}.jpg");
                // The converted copy sits next to the original as "{id}.jpg"; if that file already
                // exists it is reused without converting again. The quality passed is 90.
                if (!File.Exists(rutaConvertida))
                {
                    Conversiones.ConvertirAJpg(Path.Combine(RutaInicioUpload,
                        $"{id}.{formatoLocal}"), rutaConvertida, 90);
                }

                // The file is checked again because the conversion call may not produce it.
                if (!File.Exists(rutaConvertida))
                {
                    return null;
                }
                formatoLocal = "jpg";
            }
        }
        
        string rutaArchivoOriginal =  Path.Combine(RutaInicioUpload, $"{id}.{formatoLocal}");

        // After a conversion formatoLocal is "jpg", so this path points at the converted copy.
        if (!File.Exists(rutaArchivoOriginal))
        {
            return null;
        }
        
        
        var registroImagen = new Imagen
        {
            CodigoOrigenN = codigoOrigenN,
            CodigoOrigenString = codigoOrigenString,
            Contenido = new BinariosImagen
            {
                Contenido = await File.ReadAllBytesAsync(rutaArchivoOriginal, cancellationToken),
                Formato = formatoLocal
            },
            Origen = tipoOrigen,
        };
        int idImagenActualizada = await InventarioFactory.ActualizarImagenEnDb(registroImagen, invContext, cancellationToken);
        return idImagenActualizada;
    }
    
    /// <summary>
    /// Returns null for a blank name or one with no usable extension.
    /// </summary>
    public static async Task<ModelBaseInt?> RegistrarArchivoExterno(this MivonexSecurityContext context, string nombreArchivo, 
        string mimeType, IPAddress? ip)
    {
        if (string.IsNullOrWhiteSpace(nombreArchivo))
        {
            return null;
        }

        string? extension = Path.GetExtension(nombreArchivo)?.ToLowerInvariant();

        if (string.IsNullOrWhiteSpace(extension) || extension.Length < 2)
        {
            return null;
        }

        // For example, "Foto.JPEG" becomes ".jpeg", then "jpeg" here, and "jpg" below.
        extension = extension.TrimStart('.');

        // "jpeg" is stored as "jpg" so the conversion step in
        // ArchivoExternoARegistroImagenSyretro recognises the file as JPEG and skips it.
        if (extension == "jpeg")
        {
            extension = "jpg";
        }

        // A null mimeType falls back to application/octet-stream, and FechaSubida uses local time.
        // The Id is filled in by SaveChangesAsync.
        var registro = new ArchivosExternos
        {
            Formato = extension,
            Ip = ip?.ToString(),
            FechaSubida = DateTime.Now,
            MimeType =  mimeType ?? "application/octet-stream",
            Publico = true,
        };
        context.Add(registro);
        await context.SaveChangesAsync();

        ModelBaseInt modelo = new();
        modelo.Id = registro.Id;
        // Sugestion is the file name the caller should store under RutaInicioUpload, e.g.
        // "42.png", the same "{id}.{format}" pattern the other methods use to find the file.
        modelo.Sugestion = $"{registro.Id}.{extension}";
        return modelo;
    }
    
    
    public static async Task<ListadoPunteroImagenes> ListadoImagenes(this MivonexContext context, 
        OrigenImagen origen)
    {
        // Origen is stored as an int, so the enum is cast for the comparison. Only ids are
        // selected, and AsNoTracking skips change tracking.
        var q = context.Imagenes.Where(i => i.Origen == (int)origen);

        ListadoPunteroImagenes salida = new();
        salida.Origen = origen;
        salida.Punteros = await q.AsNoTracking().Select(s => s.IdImagen).ToListAsync();
        return salida;
    }
}
