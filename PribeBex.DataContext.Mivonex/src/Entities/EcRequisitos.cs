/*
 * Names a requirement set by id and optional description. Its two collections, of
 * EcCategoriasRequisitos and EcRequisitosCampos, are each an empty List on a new instance.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcRequisitos
{
    public string IdRequisitos { get; set; } = null!;
    public string? Descripcion { get; set; }
    public virtual ICollection<EcCategoriasRequisitos> EcCategoriasRequisitos { get; set; } = new List<EcCategoriasRequisitos>();
    public virtual ICollection<EcRequisitosCampos> EcRequisitosCampos { get; set; } = new List<EcRequisitosCampos>();
}
