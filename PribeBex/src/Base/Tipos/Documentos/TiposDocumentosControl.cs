namespace PribeBex.Base.Tipos.Documentos;

/// <summary>
/// Cómo se lleva el número de control de un documento fiscal. Un correlativo de control se guarda con este
/// valor como IdDocumento, en la misma tabla que los de <see cref="TiposDocumentosCorrelativo"/>, por eso sus
/// valores no coinciden con los de aquel.
/// </summary>
public enum TiposDocumentosControl
{
    /// <summary>
    /// El número de control sale de un correlativo propio (formato libre de imprenta autorizada).
    /// </summary>
    ControlNumeroFacturaFiscal = 100,

    /// <summary>
    /// El número de control lo da la impresora fiscal al imprimir.
    /// </summary>
    ImpresoraFiscal = 101
}
