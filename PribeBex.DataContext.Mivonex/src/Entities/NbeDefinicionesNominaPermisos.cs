/*
 * Activates a contract permission type for one payroll definition, repeating the country and
 * contract ids. It holds an Activo flag and the requested absences filed under it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaPermisos
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    public string IdPermiso { get; set; }

    /// <summary>
    /// Reads false until set. Nothing here stops absences from being attached while it is false.
    /// </summary>
    public bool Activo { get; set; }

    public virtual ICollection<NbeAusenciasSolicitadas> NbeAusenciasSolicitadas { get; set; } = new List<NbeAusenciasSolicitadas>();

    public virtual NbeContratosNominaPermisos NbeContratosNominaPermisos { get; set; }

    public virtual NbeDefinicionesNomina NbeDefinicionesNomina { get; set; }
}
