/*
 * Lists an institution available under a country contract. It holds a description and the rows
 * that activate it for each payroll definition.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeContratosNominaInstituciones
{
    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    public string IdInstitucion { get; set; }

    public string Descripcion { get; set; }

    public virtual ICollection<NbeDefinicionesNominaInstituciones> NbeDefinicionesNominaInstituciones { get; set; } = new List<NbeDefinicionesNominaInstituciones>();
}
