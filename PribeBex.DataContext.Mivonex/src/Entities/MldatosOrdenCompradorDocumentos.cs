/*
 * Keeps one document uploaded for an MldatosOrdenComprador record: TipoDocumento, MIME type, size,
 * optional extension and raw bytes.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MldatosOrdenCompradorDocumentos
{
    public int IdOrden { get; set; }

    public int TipoDocumento { get; set; }

    public string Mime { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// TamanoBytes is an int, so it cannot exceed int.MaxValue bytes.
    /// </summary>
    public int TamanoBytes { get; set; }

    public byte[] Documento { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? ExtensionArchivo { get; set; }

    public virtual MldatosOrdenComprador IdOrdenNavigation { get; set; } = null!;
}
