/*
 * Stores one document template: its type, title, optional file content with extension and MIME
 * type, who created it and when, an optional form link and the payment orders that reference it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PlantillasDocumentos
{
    public int IdPlantilla { get; set; }

    public int Tipo { get; set; }

    public string Titulo { get; set; } = null!;

    public string? ExtensionArchivo { get; set; }

    public string? MimeType { get; set; }

    public byte[]? Archivo { get; set; }

    public DateTime Creado { get; set; }

    public string Por { get; set; } = null!;

    /// <summary>
    /// Optional key of a PlantillasDocumentosForm; when null, FormNavigation has nothing to
    /// resolve.
    /// </summary>
    public string? Form { get; set; }

    public virtual PlantillasDocumentosForm? FormNavigation { get; set; }

    public virtual ICollection<OrdenDePago> OrdenDePago { get; set; } = new List<OrdenDePago>();
}
