/*
 * Describes a form that document templates can point to, with an optional description and
 * category, a Sistema flag, and the PlantillasDocumentosFormCampos rows that make up its fields.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PlantillasDocumentosForm
{
    public string Id { get; set; } = null!;

    public string? Descripcion { get; set; }

    public string? Categoria { get; set; }

    public bool Sistema { get; set; }

    public virtual ICollection<PlantillasDocumentos> PlantillasDocumentos { get; set; } = new List<PlantillasDocumentos>();

    public virtual ICollection<PlantillasDocumentosFormCampos> PlantillasDocumentosFormCampos { get; set; } = new List<PlantillasDocumentosFormCampos>();
}
