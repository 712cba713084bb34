/*
 * A fiscal document type by integer code, with name variants, an abbreviation and an optional
 * EsFiscal byte.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposDocumentosFiscales
{
    public int Codigo { get; set; }

    public string Nombre { get; set; }

    public string NombreMinusculas { get; set; }

    public string Abreviatura { get; set; }

    public byte? EsFiscal { get; set; }
}
