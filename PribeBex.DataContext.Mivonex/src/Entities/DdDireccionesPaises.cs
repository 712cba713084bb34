/*
 * Top of the Dd address tree: a country with order, an active flag and its DdDireccionesEstados
 * children.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DdDireccionesPaises
{
    public string IdPais { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public int? Orden { get; set; }

    public bool? Activo { get; set; }

    /// <summary>
    /// All three Requerir settings are bool?, so each may be true, false or unset.
    /// </summary>
    public bool? RequerirDdestados { get; set; }

    public bool? RequerirDdciudades { get; set; }

    public bool? RequerirDdzp { get; set; }

    public virtual ICollection<DdDireccionesEstados> DdDireccionesEstados { get; set; } = new List<DdDireccionesEstados>();
}
