/*
 * Describes a payroll contract for a country. It holds an optional base contract, a default flag,
 * day and night shift start hours, weekly hours and hour limits. It also holds collections of its
 * concepts, its permissions and the payroll definitions that use it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeContratosNomina
{
    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    public string BasadoEn { get; set; }

    /// <summary>
    /// PredeterminadoPais and the two start-hour fields are bytes, not bools or times, so any value
    /// from 0 to 255 can be stored.
    /// </summary>
    public byte PredeterminadoPais { get; set; }

    public string Descripcion { get; set; }

    public byte InicioJornadaDiurna { get; set; }

    public byte InicioJornadaNocturna { get; set; }

    public int HorasSemanales { get; set; }

    public decimal MaximoHorasJornadaOrdinaria { get; set; }

    public decimal MaximoHorasJornadaExtraOrdinaria { get; set; }

    public decimal UmbralJornadaNocturna { get; set; }

    /// <summary>
    /// Each collection starts as an empty list rather than null.
    /// </summary>
    public virtual ICollection<NbeContratosNominaConceptos> NbeContratosNominaConceptos { get; set; } = new List<NbeContratosNominaConceptos>();

    public virtual ICollection<NbeContratosNominaPermisos> NbeContratosNominaPermisos { get; set; } = new List<NbeContratosNominaPermisos>();

    public virtual ICollection<NbeDefinicionesNomina> NbeDefinicionesNomina { get; set; } = new List<NbeDefinicionesNomina>();
}
