using System.Globalization;

namespace PribeBex.Base.Modelos.Mivonex.Db.Document;

/// <summary>
/// Opciones con que se guarda un documento.
/// </summary>
public class TConfiguracionGuardado
{
    /// <summary>
    /// Cultura de los textos que se generan al guardar.
    /// </summary>
    public CultureInfo? CulturaUi { get; set; }
}
