namespace PribeBex.Base.Utils.RawPrint;

/// <summary>
/// Cierre de la página de un ticket: líneas en blanco para que el texto pase la cuchilla y si se corta el papel.
/// </summary>
public class DimensionesPaginaDocumentoTextoRaw
{
    public int LineasAvanceFinal { get; set; } = 4;

    public bool CortarPapel { get; set; } = true;
}
