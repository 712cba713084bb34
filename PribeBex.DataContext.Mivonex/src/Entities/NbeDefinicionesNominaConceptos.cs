/*
 * Activates a contract concept for one payroll definition, repeating the country and contract ids.
 * It holds an Activo flag and the payroll detail rows that use it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaConceptos
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    public string IdConcepto { get; set; }

    /// <summary>
    /// Activo is a bool and reads false until set. The id strings are set apart from the two
    /// references.
    /// </summary>
    public bool Activo { get; set; }

    public virtual ICollection<NbeNominasPersonalDetalle> NbeNominasPersonalDetalle { get; set; } = new List<NbeNominasPersonalDetalle>();

    public virtual NbeContratosNominaConceptos NbeContratosNominaConceptos { get; set; }

    public virtual NbeDefinicionesNomina NbeDefinicionesNomina { get; set; }
}
