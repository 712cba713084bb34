/*
 * Marks one concept as customised for an employee's payroll entry. The row is identified by
 * company, definition, employee, concept and IdContratacion ids, and it carries audit fields and
 * the values that hold its custom data.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaPersonalConceptosPersonalizados
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPersonal { get; set; }

    public string IdConcepto { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int IdContratacion { get; set; }

    /// <summary>
    /// Starts empty, so a newly customised concept has no values until rows are added.
    /// </summary>
    public virtual ICollection<NbeDefinicionesNominaPersonalConceptosPersonalizadosValores> NbeDefinicionesNominaPersonalConceptosPersonalizadosValores { get; set; } = new List<NbeDefinicionesNominaPersonalConceptosPersonalizadosValores>();

    public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }
}
