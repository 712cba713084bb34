/*
 * Records one delivery attempt of a DocumentosUbl record to a destination: when it ran, whether it
 * succeeded, the returned track id, code, title, description and raw response bytes, plus the
 * messages returned with it.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DocumentosUblEnvios
{
    public int Id { get; set; }

    /// <summary>
    /// IdDocumentoUbl and IdDestino are non-nullable ints, so every attempt carries both a UBL
    /// record key and a destination key.
    /// </summary>
    public int IdDocumentoUbl { get; set; }

    public int IdDestino { get; set; }

    public DateTime Fecha { get; set; }

    public bool Exito { get; set; }

    public string TrackId { get; set; }

    public string CodigoRespuesta { get; set; }

    public string TituloRespuesta { get; set; }

    public string DescripcionRespuesta { get; set; }

    public byte[] BytesRespuesta { get; set; }

    public virtual DocumentosUblDestinosEnvios IdDestinoNavigation { get; set; }

    public virtual DocumentosUbl IdDocumentoUblNavigation { get; set; }

    public virtual ICollection<DocumentosUblEnviosMensajes> DocumentosUblEnviosMensajes { get; set; } = new List<DocumentosUblEnviosMensajes>();
}
