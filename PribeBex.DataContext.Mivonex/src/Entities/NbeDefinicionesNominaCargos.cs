/*
 * Describes a job position inside a payroll definition. It holds a description, an integer grade,
 * a minimum-wage flag and audit fields, plus its dated salary rows and the employees assigned to
 * it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaCargos
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdCargo { get; set; }

    public string Descripcion { get; set; }

    public int Grado { get; set; }

    public bool DevengaSueldoMinimoDeLey { get; set; }

    /// <summary>
    /// Rwvs, ModificadoPor and ModificadoFecha stay null until a caller sets them, and nothing here
    /// updates them on change.
    /// </summary>
    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual NbeDefinicionesNomina NbeDefinicionesNomina { get; set; }

    public virtual ICollection<NbeDefinicionesNominaCargosSueldo> NbeDefinicionesNominaCargosSueldo { get; set; } = new List<NbeDefinicionesNominaCargosSueldo>();

    public virtual ICollection<NbeDefinicionesNominaPersonal> NbeDefinicionesNominaPersonal { get; set; } = new List<NbeDefinicionesNominaPersonal>();
}
