using System.Text;

namespace PribeBex.Base.Utils.RawPrint;

/// <summary>
/// Comandos ESC/POS de una impresora de tickets y la página de códigos con que se codifica el texto
/// ("cp437" por omisión; "gb18030" para impresoras chinas).
/// </summary>
public class EmulacionImpresionEscPos
{
    private const byte ESC = 0x1B;
    private const byte GS = 0x1D;
    private const byte FS = 0x1C;

    static EmulacionImpresionEscPos()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    }

    public string CodePage { get; set; } = "cp437";

    private bool EsChino => string.Equals(CodePage, "gb18030", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// La codificación del texto: "cpNNN" es la página de códigos NNN; cualquier otro nombre se busca tal cual.
    /// </summary>
    public Encoding Codificacion()
    {
        string nombre = string.IsNullOrWhiteSpace(CodePage) ? "cp437" : CodePage.Trim();
        if (nombre.StartsWith("cp", StringComparison.OrdinalIgnoreCase) && int.TryParse(nombre[2..], out int numero))
        {
            return Encoding.GetEncoding(numero);
        }
        return Encoding.GetEncoding(nombre);
    }

    /// <summary>
    /// ESC @ reinicia la impresora; luego se elige la tabla de caracteres: ESC t 0 (PC437) o, en modo
    /// chino, FS &amp; para los caracteres de doble byte.
    /// </summary>
    public byte[] Inicializar() => EsChino ? [ESC, (byte)'@', FS, (byte)'&'] : [ESC, (byte)'@', ESC, (byte)'t', 0];

    /// <summary>
    /// ESC E n activa (1) o desactiva (0) la negrita.
    /// </summary>
    public byte[] Negrita(bool activa) => [ESC, (byte)'E', (byte)(activa ? 1 : 0)];

    public byte[] SaltoDeLinea() => [0x0A];

    /// <summary>
    /// ESC d n avanza n líneas.
    /// </summary>
    public byte[] AvanzarLineas(int lineas) => [ESC, (byte)'d', (byte)Math.Clamp(lineas, 0, 255)];

    /// <summary>
    /// GS V 1 hace el corte parcial del papel.
    /// </summary>
    public byte[] CortarPapel() => [GS, (byte)'V', 1];
}
