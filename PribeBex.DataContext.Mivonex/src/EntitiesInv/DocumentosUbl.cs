/*
 * Tracks one UBL record for a document: its identifiers, Contenido and ContenidoTimbrado bytes, QR
 * and email text, and delivery state toward two destinations. Each destination has a requires
 * flag, a sent flag, a sent date and an attempt count. IdFactura is nullable, so a record need not
 * be tied to a Documentos row, and each delivery attempt is stored in the DocumentosUblEnvios
 * collection.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DocumentosUbl
{
    public int Id { get; set; }

    public int? IdFactura { get; set; }

    public string Version { get; set; }

    public string Uuid { get; set; }

    public bool ListoParaEnviar { get; set; }

    public bool RequiereEnvioAenteTributario { get; set; }

    public bool EnviadoAenteTributario { get; set; }

    public DateTime? EnviadoAenteTributarioFecha { get; set; }

    /// <summary>
    /// The attempt count is a non-nullable int, so it starts at 0 on a new instance while the
    /// matching sent date stays null until set.
    /// </summary>
    public int EnviadoAenteTributarioIntentos { get; set; }

    public bool RequiereEnvioAparticular { get; set; }

    public bool EnviadoAparticular { get; set; }

    public DateTime? EnviadoAparticularFecha { get; set; }

    public int EnviadoAparticularIntentos { get; set; }

    public string TituloUuid { get; set; }

    public string Qr { get; set; }

    public string Ambiente { get; set; }

    public string TituloRepresentacion { get; set; }

    public string ResponsabilidadesFiscales { get; set; }

    public DateTime FechaCreacion { get; set; }

    public byte[] Contenido { get; set; }

    public byte[] ContenidoTimbrado { get; set; }

    public bool EnvioAenteTributarioRechazado { get; set; }

    public int? RechazoIdFactura { get; set; }

    public bool EnvioAenteTributarioDiferido { get; set; }

    public string EmailAsunto { get; set; }

    public string EmailNombreAdjunto { get; set; }

    public string EmailCuerpo { get; set; }

    public virtual Documentos IdFacturaNavigation { get; set; }

    public virtual ICollection<DocumentosUblEnvios> DocumentosUblEnvios { get; set; } = new List<DocumentosUblEnvios>();
}
