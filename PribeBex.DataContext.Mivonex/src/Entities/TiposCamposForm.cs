/*
 * A form field type with an integer key and an AutoMatico flag, listing the document template
 * fields that use it.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposCamposForm
{
    public int Id { get; set; }

    public string Descripcion { get; set; }

    public bool AutoMatico { get; set; }

    public virtual ICollection<PlantillasDocumentosFormCampos> PlantillasDocumentosFormCampos { get; set; } = new List<PlantillasDocumentosFormCampos>();
}
