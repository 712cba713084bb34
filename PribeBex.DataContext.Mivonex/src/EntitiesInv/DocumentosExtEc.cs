/*
 * Holds extra fields for one Documentos row (access key, user, Clave and download path), joined to
 * it by IdFactura and pointing back through IdFacturaNavigation.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DocumentosExtEc
{
    public int IdFactura { get; set; }

    public string ClaveAcceso { get; set; }

    public string Usuario { get; set; }

    public string Clave { get; set; }

    public string RutaDescargaDocumento { get; set; }

    public virtual Documentos IdFacturaNavigation { get; set; }
}
