using PribeBex.Base.Utils.Texto;

namespace PribeBex.Base.Utils.RawPrint;

/// <summary>
/// Un trabajo de impresión en bruto: el texto cargado convertido a los bytes que la impresora recibe.
/// </summary>
public class DocumentoTextoRaw(EmulacionImpresionEscPos emulacion, DimensionesPaginaDocumentoTextoRaw dimensiones)
{
    public EmulacionImpresionEscPos Emulacion { get; } = emulacion;

    public DimensionesPaginaDocumentoTextoRaw Dimensiones { get; } = dimensiones;

    /// <summary>
    /// Los bytes del último texto cargado; vacío hasta que una carga tenga éxito.
    /// </summary>
    public byte[] Datos { get; private set; } = [];

    /// <summary>
    /// Codifica el texto: inicio, cada línea (en negrita si lo pide) con su salto, avance final y corte.
    /// Un texto nulo o sin contenido no se carga y devuelve false.
    /// </summary>
    public bool Cargar(TextoPlano? texto)
    {
        if (texto is null || texto.TextoVacio())
        {
            return false;
        }
        var codificacion = Emulacion.Codificacion();
        using var salida = new MemoryStream();
        salida.Write(Emulacion.Inicializar());
        foreach (var linea in texto.Lineas)
        {
            if (linea.Negrita) salida.Write(Emulacion.Negrita(true));
            salida.Write(codificacion.GetBytes(linea.Texto));
            if (linea.Negrita) salida.Write(Emulacion.Negrita(false));
            salida.Write(Emulacion.SaltoDeLinea());
        }
        salida.Write(Emulacion.AvanzarLineas(Dimensiones.LineasAvanceFinal));
        if (Dimensiones.CortarPapel)
        {
            salida.Write(Emulacion.CortarPapel());
        }
        Datos = salida.ToArray();
        return true;
    }

    /// <summary>
    /// Carga el texto que resulta de llenar la plantilla con sus renglones.
    /// </summary>
    public bool Cargar(ImpresionTextoPlantilla? impresion) => Cargar(impresion?.Generar());
}
