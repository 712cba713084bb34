/*
 * Holds one external file record: its format, MIME type, upload time, IP, and whether it is active
 * and public.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class ArchivosExternos
{
    public int Id { get; set; }

    public string Formato { get; set; } = null!;

    public DateTime FechaSubida { get; set; }

    public bool Activo { get; set; }

    public bool Publico { get; set; }

    public string Ip { get; set; } = null!;

    public string MimeType { get; set; } = null!;
}
