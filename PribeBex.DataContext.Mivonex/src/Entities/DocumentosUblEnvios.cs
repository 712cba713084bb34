/*
 * Records one send attempt of a DocumentosUbl row to one destination, with its date, success flag,
 * optional track id and the response code, title, description and raw bytes returned.
 * IdDocumentoUbl and IdDestino back the two required navigations, and per-attempt messages hang
 * off it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DocumentosUblEnvios
{
    public int Id { get; set; }

    public int IdDocumentoUbl { get; set; }

    public int IdDestino { get; set; }

    public DateTime Fecha { get; set; }

    public bool Exito { get; set; }

    public string? TrackId { get; set; }

    public string? CodigoRespuesta { get; set; }

    public string? TituloRespuesta { get; set; }

    public string? DescripcionRespuesta { get; set; }

    public byte[]? BytesRespuesta { get; set; }

    public virtual DocumentosUblDestinosEnvios IdDestinoNavigation { get; set; } = null!;

    public virtual DocumentosUbl IdDocumentoUblNavigation { get; set; } = null!;

    public virtual ICollection<DocumentosUblEnviosMensajes> DocumentosUblEnviosMensajes { get; set; } = new List<DocumentosUblEnviosMensajes>();
}
