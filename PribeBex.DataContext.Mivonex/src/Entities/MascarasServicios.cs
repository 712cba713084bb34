/*
 * Defines one IdMascara with its MascarasServiciosCampos fields. Departamentos can refer to it in
 * two separate relations, so it exposes two distinct Departamentos collections.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MascarasServicios
{
    public string IdMascara { get; set; } = null!;

    public string? Descripcion { get; set; }

    public virtual ICollection<Departamentos> DepartamentosSerialesMascaraNavigation { get; set; } = new List<Departamentos>();

    public virtual ICollection<Departamentos> DepartamentosServicioMascaraNavigation { get; set; } = new List<Departamentos>();

    /// <summary>
    /// MascarasServiciosCampos rows point back through IdMascara and IdMascaraNavigation.
    /// </summary>
    public virtual ICollection<MascarasServiciosCampos> MascarasServiciosCampos { get; set; } = new List<MascarasServiciosCampos>();
}
