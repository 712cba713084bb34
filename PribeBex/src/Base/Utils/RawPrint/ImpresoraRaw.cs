namespace PribeBex.Base.Utils.RawPrint;

/// <summary>
/// Un documento dirigido a una impresora; cada destino (el spooler de Windows u otro) sabe enviarlo.
/// </summary>
public abstract class ImpresoraRaw
{
    public DocumentoTextoRaw? Documento { get; set; }

    /// <summary>
    /// Nombre de la impresora, p. ej. "\\CAJA1\COCINA".
    /// </summary>
    public string? RutaImpresora { get; set; }

    /// <summary>
    /// Envía los bytes del documento a la impresora; false si no se pudo.
    /// </summary>
    public abstract bool Imprimir();
}
