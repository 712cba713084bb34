/*
 * A state row between DdDireccionesPaises and DdDireccionesCiudades; it carries both IdPais and
 * IdEstado and links up to its country and down to its cities.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DdDireccionesEstados
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public int? Orden { get; set; }

    public bool? Activo { get; set; }

    public virtual ICollection<DdDireccionesCiudades> DdDireccionesCiudades { get; set; } = new List<DdDireccionesCiudades>();

    public virtual DdDireccionesPaises IdPaisNavigation { get; set; } = null!;
}
