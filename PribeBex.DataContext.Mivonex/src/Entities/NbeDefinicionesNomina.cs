/*
 * Describes a company's payroll definition. It holds the country contract it follows, the
 * generation period, Monday calculation mode, currency, default profit-sharing days, optional hour
 * limits, workday generation mode, day-31 payment and BaseCalculoFaov. It is the parent of the
 * position, concept, institution, permission, personnel, shift and payroll collections, each of
 * which starts empty. Its IdPais and IdContrato values sit beside the NbeContratosNomina
 * reference, and the two are set apart.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNomina
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string Descripcion { get; set; }

    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    /// <summary>
    /// PeriodoGeneracion, ModoCalculoLunes, ModoGeneracionJornadas and BaseCalculoFaov are plain
    /// ints with no range check here. Any int can be stored, and each reads 0 until set.
    /// </summary>
    public int PeriodoGeneracion { get; set; }

    public int ModoCalculoLunes { get; set; }

    public string IdMoneda { get; set; }

    public int DiasUtilidadesPredeterminado { get; set; }

    /// <summary>
    /// Nullable here, while NbeContratosNomina holds non-nullable limits with the same names, so a
    /// definition can leave these unset.
    /// </summary>
    public decimal? MaximoHorasJornadaOrdinaria { get; set; }

    public decimal? MaximoHorasJornadaExtraOrdinaria { get; set; }

    public int ModoGeneracionJornadas { get; set; }

    public bool PagoDia31 { get; set; }

    public int BaseCalculoFaov { get; set; }

    public virtual Companias IdCompaniaNavigation { get; set; }

    public virtual NbeContratosNomina NbeContratosNomina { get; set; }

    public virtual ICollection<NbeDefinicionesNominaCargos> NbeDefinicionesNominaCargos { get; set; } = new List<NbeDefinicionesNominaCargos>();

    public virtual ICollection<NbeDefinicionesNominaConceptos> NbeDefinicionesNominaConceptos { get; set; } = new List<NbeDefinicionesNominaConceptos>();

    public virtual ICollection<NbeDefinicionesNominaInstituciones> NbeDefinicionesNominaInstituciones { get; set; } = new List<NbeDefinicionesNominaInstituciones>();

    public virtual ICollection<NbeDefinicionesNominaPermisos> NbeDefinicionesNominaPermisos { get; set; } = new List<NbeDefinicionesNominaPermisos>();

    public virtual ICollection<NbeDefinicionesNominaPersonal> NbeDefinicionesNominaPersonal { get; set; } = new List<NbeDefinicionesNominaPersonal>();

    public virtual ICollection<NbeDefinicionesNominaTurnos> NbeDefinicionesNominaTurnos { get; set; } = new List<NbeDefinicionesNominaTurnos>();

    public virtual ICollection<NbeNominas> NbeNominas { get; set; } = new List<NbeNominas>();
}
