using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DocumentosUbl
{
    /// <summary>
    /// Own key, separate from IdFactura, so a document can have more than one filing.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Nullable, so a filing can exist with no document attached.
    /// </summary>
    public int? IdFactura { get; set; }

    public string Version { get; set; } = null!;

    public string? Uuid { get; set; }

    public bool ListoParaEnviar { get; set; }

    /// <summary>
    /// Si el documento requiere envio electronico al ente tributario segun parametros de configuracion por jurisdiccion en el sistema.
    /// </summary>
    public bool RequiereEnvioAenteTributario { get; set; }

    /// <summary>
    /// Indicar si el documento fue enviado al ente tributario para ser certificado y/o fiscalizado, esto se usa principalmente en facturacion electronica.
    /// </summary>
    public bool EnviadoAenteTributario { get; set; }

    public DateTime? EnviadoAenteTributarioFecha { get; set; }

    /// <summary>
    /// Counts attempts; incremented independently of EnviadoAenteTributario, which records success.
    /// </summary>
    public int EnviadoAenteTributarioIntentos { get; set; }

    /// <summary>
    /// Si el documento requiere envio electronico al cliente particular segun parametros de configuracion por jurisdiccion en el sistema.
    /// </summary>
    public bool RequiereEnvioAparticular { get; set; }

    /// <summary>
    /// Indicar si el documento fue enviado a un cliente particular
    /// </summary>
    public bool EnviadoAparticular { get; set; }

    public DateTime? EnviadoAparticularFecha { get; set; }

    /// <summary>
    /// Attempt counter for sends to the customer, kept apart from the tax-authority counter.
    /// </summary>
    public int EnviadoAparticularIntentos { get; set; }

    public string? TituloUuid { get; set; }

    public string? Qr { get; set; }

    /// <summary>
    /// Ambiente: Si en blanco o es produccion el informe sera con numeros reales, sino se desplegara una palabra como TEST o demostracion
    /// </summary>
    public string? Ambiente { get; set; }

    public string? TituloRepresentacion { get; set; }

    public string? ResponsabilidadesFiscales { get; set; }

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// Required payload as first built; ContenidoTimbrado holds the stamped version once returned.
    /// </summary>
    public byte[] Contenido { get; set; } = null!;

    public byte[]? ContenidoTimbrado { get; set; }

    public bool EnvioAenteTributarioRechazado { get; set; }

    /// <summary>
    /// Document id tied to a rejection; nullable because most filings are never rejected.
    /// </summary>
    public int? RechazoIdFactura { get; set; }

    /// <summary>
    /// Marks a send postponed rather than failed; see Documentos.DiferirEnvio.
    /// </summary>
    public bool EnvioAenteTributarioDiferido { get; set; }

    /// <summary>
    /// En envios de email, el asunto del email
    /// </summary>
    public string? EmailAsunto { get; set; }

    /// <summary>
    /// Nombre de archivo adjunto para el envio de emails
    /// </summary>
    public string? EmailNombreAdjunto { get; set; }

    public string? EmailCuerpo { get; set; }

    public virtual Documentos? IdFacturaNavigation { get; set; }

    /// <summary>
    /// One row per send attempt, each with its destination and response.
    /// </summary>
    public virtual ICollection<DocumentosUblEnvios> DocumentosUblEnvios { get; set; } = new List<DocumentosUblEnvios>();
}
