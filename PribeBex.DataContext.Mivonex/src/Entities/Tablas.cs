/*
 * Pairs a table name with a module name, both plain strings.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Tablas
{
    public string NombreTabla { get; set; }

    public string Modulo { get; set; }
}
