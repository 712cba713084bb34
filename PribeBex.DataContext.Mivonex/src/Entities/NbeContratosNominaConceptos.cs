/*
 * Describes a pay concept under a country contract: a system flag with a class path string, a
 * title, a legal reference, a mandatory flag, an explanation and a salary-character flag. It links
 * to its contract and to the rows that turn it on for each payroll definition.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeContratosNominaConceptos
{
    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    public string IdConcepto { get; set; }

    public bool Sistema { get; set; }

    /// <summary>
    /// A plain string. Nothing here checks it against Sistema, so a path can be set while Sistema
    /// is false.
    /// </summary>
    public string SistemaRutaClase { get; set; }

    public string Titulo { get; set; }

    public string ReferenciaLegal { get; set; }

    public bool AplicacionObligatoria { get; set; }

    public string Explicacion { get; set; }

    public bool CaracterSalarial { get; set; }

    public virtual NbeContratosNomina NbeContratosNomina { get; set; }

    public virtual ICollection<NbeDefinicionesNominaConceptos> NbeDefinicionesNominaConceptos { get; set; } = new List<NbeDefinicionesNominaConceptos>();
}
