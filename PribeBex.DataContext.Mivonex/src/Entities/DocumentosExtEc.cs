/*
 * Stores an access key, user, password and download path for one Documentos row, which reaches it
 * as a single optional reference.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DocumentosExtEc
{
    public int IdFactura { get; set; }

    public string? ClaveAcceso { get; set; }

    public string? Usuario { get; set; }

    public string? Clave { get; set; }

    public string? RutaDescargaDocumento { get; set; }

    public virtual Documentos IdFacturaNavigation { get; set; } = null!;
}
