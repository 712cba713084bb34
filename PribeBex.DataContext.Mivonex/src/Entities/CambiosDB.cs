/*
 * Logs one change entry: when it happened, by whom, in which Tabla, with which Operacion code and
 * Sistema byte, and up to three key values.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CambiosDb
{
    public int IdCambio { get; set; }

    public DateTime Fecha { get; set; }

    public string Usuario { get; set; }

    public byte Sistema { get; set; }

    public int Operacion { get; set; }

    public string Tabla { get; set; }

    /// <summary>
    /// The three string keys and three nullable int keys are parallel slots; the class does not say
    /// which slot is filled for a given Tabla.
    /// </summary>
    public string Clave1String { get; set; }

    public string Clave2String { get; set; }

    public string Clave3String { get; set; }

    public int? Clave1Int { get; set; }

    public int? Clave2Int { get; set; }

    public int? Clave3Int { get; set; }
}
