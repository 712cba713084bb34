/*
 * Describes one uploaded external file by format, MIME type, upload time, IP and active and public
 * flags; PagosNotificados and RequisicionComprasArchivosExternos rows refer to it through two
 * collections that start empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class ArchivosExternos
{
    public int Id { get; set; }

    public string Formato { get; set; }

    public DateTime FechaSubida { get; set; }

    public bool Activo { get; set; }

    public bool Publico { get; set; }

    public string Ip { get; set; }

    public string MimeType { get; set; }

    public virtual ICollection<PagosNotificados> PagosNotificados { get; set; } = new List<PagosNotificados>();

    public virtual ICollection<RequisicionComprasArchivosExternos> RequisicionComprasArchivosExternos { get; set; } = new List<RequisicionComprasArchivosExternos>();
}
