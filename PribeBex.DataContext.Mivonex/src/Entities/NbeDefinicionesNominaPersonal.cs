/*
 * Ties one employee to a payroll definition for a given IdContratacion. It holds the current
 * salary and unit, position and salary factor, shift, entry and exit dates, food-bonus mode and
 * amount, rest-day and holiday options, time-clock settings and termination reason. It is the hub
 * for the employee's absences, custom concepts, rest-day and schedule rows, payment receivers,
 * worked holidays, payroll lines, workdays and vacations. It also links back to the person,
 * definition, position and shift.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaPersonal
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPersonal { get; set; }

    /// <summary>
    /// SueldoMensualActual is stored apart from the position's salary rows.
    /// SueldoMensualPersonalizado and FactorSueldoCargo are plain values, and this class computes
    /// nothing from them.
    /// </summary>
    public decimal SueldoMensualActual { get; set; }

    /// <summary>
    /// Not nullable, so an unset instance carries DateTime.MinValue, while FechaSalida stays null
    /// until an exit date is set.
    /// </summary>
    public DateTime FechaIngreso { get; set; }

    public bool Activo { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// IdCargo and IdTurno are strings set apart from the position and shift references. Code that
    /// changes one must update the matching reference too.
    /// </summary>
    public string IdCargo { get; set; }

    public bool SueldoMensualPersonalizado { get; set; }

    public decimal FactorSueldoCargo { get; set; }

    public string IdTurno { get; set; }

    /// <summary>
    /// ModalidadBonoAlimentacion, UnidadMedidaSueldo, MarcarDiaSinMarcajeComo and
    /// ModoCalculoSalarioBase are plain ints with no checks here, and each reads 0 by default.
    /// </summary>
    public int ModalidadBonoAlimentacion { get; set; }

    public int UnidadMedidaSueldo { get; set; }

    public int? DiasUtilidadesPredeterminado { get; set; }

    public bool NormalmenteTrabajaDiasFeriados { get; set; }

    /// <summary>
    /// The two rest-day flags are independent bools. Nothing here stops
    /// DiasDescansoSemanalPersonalizadosRotativos from being true while
    /// DiasDescansoSemanalPersonalizados is false.
    /// </summary>
    public bool DiasDescansoSemanalPersonalizados { get; set; }

    public bool DiasDescansoSemanalPersonalizadosRotativos { get; set; }

    public bool MonitorearMarcaje { get; set; }

    public int MarcarDiaSinMarcajeComo { get; set; }

    public int ModoCalculoSalarioBase { get; set; }

    public DateTime? FechaSalida { get; set; }

    public int IdContratacion { get; set; }

    public bool Fijo { get; set; }

    public int? MotivoTerminacion { get; set; }

    /// <summary>
    /// Nullable, so an unset bonus amount stays distinct from 0.
    /// </summary>
    public decimal? BonoAlimentacion { get; set; }

    public virtual ICollection<NbeAusenciasSolicitadas> NbeAusenciasSolicitadas { get; set; } = new List<NbeAusenciasSolicitadas>();

    public virtual ICollection<NbeDefinicionesNominaPersonalConceptosPersonalizados> NbeDefinicionesNominaPersonalConceptosPersonalizados { get; set; } = new List<NbeDefinicionesNominaPersonalConceptosPersonalizados>();

    public virtual ICollection<NbeDefinicionesNominaPersonalDiasDescansoSemanalAnno> NbeDefinicionesNominaPersonalDiasDescansoSemanalAnno { get; set; } = new List<NbeDefinicionesNominaPersonalDiasDescansoSemanalAnno>();

    public virtual ICollection<NbeDefinicionesNominaPersonalHorariosSemanaAnno> NbeDefinicionesNominaPersonalHorariosSemanaAnno { get; set; } = new List<NbeDefinicionesNominaPersonalHorariosSemanaAnno>();

    public virtual ICollection<NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores> NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores { get; set; } = new List<NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores>();

    public virtual ICollection<NbeFeriadosTrabajados> NbeFeriadosTrabajados { get; set; } = new List<NbeFeriadosTrabajados>();

    public virtual ICollection<NbeNominasPersonal> NbeNominasPersonal { get; set; } = new List<NbeNominasPersonal>();

    public virtual ICollection<NbeNominasPersonalJornadas> NbeNominasPersonalJornadas { get; set; } = new List<NbeNominasPersonalJornadas>();

    public virtual ICollection<NbeVacaciones> NbeVacaciones { get; set; } = new List<NbeVacaciones>();

    public virtual Personal IdPersonalNavigation { get; set; }

    public virtual NbeDefinicionesNomina NbeDefinicionesNomina { get; set; }

    public virtual NbeDefinicionesNominaCargos NbeDefinicionesNominaCargos { get; set; }

    public virtual NbeDefinicionesNominaTurnos NbeDefinicionesNominaTurnos { get; set; }
}
