// Stand-in for the Windows print spooler: Win32RawPrinter sent each job's raw ESC/POS bytes to a
// printer queue through winspool (OpenPrinter/StartDocPrinter/WritePrinter). Here there is no spooler,
// so each job is appended to the file "<printer name>.prn" in the folder Carpeta (environment variable
// RAWPRINTER_CARPETA, or <temp>/RawPrinter); the bytes are the ones the printer would receive.
namespace PribeBex.Base.Utils.RawPrint;

public class Win32RawPrinter : ImpresoraRaw
{
    /// <summary>
    /// Carpeta donde cae un archivo por impresora.
    /// </summary>
    public static string Carpeta { get; set; } =
        Environment.GetEnvironmentVariable("RAWPRINTER_CARPETA") is { Length: > 0 } carpeta
            ? carpeta
            : Path.Combine(Path.GetTempPath(), "RawPrinter");

    private static readonly object Bloqueo = new();

    /// <summary>
    /// El nombre con que se abre la impresora: una ruta de red (\\PC\IMPRESORA) queda igual; un nombre
    /// de impresora compartida se toma del equipo indicado, o local si no se indica equipo. Sin nombre, null.
    /// </summary>
    public static string? NombreAbsolutoImpresora(string? ubicacionImpresora, string? nombrePC)
    {
        if (string.IsNullOrWhiteSpace(ubicacionImpresora))
        {
            return null;
        }
        string ubicacion = ubicacionImpresora.Trim();
        if (ubicacion.StartsWith(@"\\") || string.IsNullOrWhiteSpace(nombrePC))
        {
            return ubicacion;
        }
        return $@"\\{nombrePC.Trim()}\{ubicacion}";
    }

    /// <summary>
    /// El archivo que hace de cola de la impresora: su nombre sin los caracteres que un archivo no admite.
    /// </summary>
    public static string ArchivoImpresora(string rutaImpresora)
    {
        char[] invalidos = [.. Path.GetInvalidFileNameChars(), '\\', '/', ':'];
        string nombre = new(rutaImpresora.Trim().TrimStart('\\').Select(c => invalidos.Contains(c) ? '_' : c).ToArray());
        return Path.Combine(Carpeta, nombre + ".prn");
    }

    public override bool Imprimir()
    {
        if (Documento is null || Documento.Datos.Length == 0 || string.IsNullOrWhiteSpace(RutaImpresora))
        {
            return false;
        }
        lock (Bloqueo)
        {
            Directory.CreateDirectory(Carpeta);
            using var archivo = new FileStream(ArchivoImpresora(RutaImpresora), FileMode.Append, FileAccess.Write, FileShare.Read);
            archivo.Write(Documento.Datos);
        }
        return true;
    }
}
