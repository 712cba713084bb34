/*
 * Records an employee's requested absence under a payroll definition: its request, departure and
 * return dates, day count, approval and cancellation data, and remuneration details. It links to
 * the permission type, the employee's payroll entry and the workdays tied to it. Each flag, who
 * and when trio has its own separate setters, so the class does not keep them consistent.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeAusenciasSolicitadas
{
    public int IdAusenciaSolicitada { get; set; }

    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPersonal { get; set; }

    public string CreadoPor { get; set; }

    public DateTime FechaSolicitud { get; set; }

    public DateTime FechaSalida { get; set; }

    public DateTime FechaReintegro { get; set; }

    public bool Aprobado { get; set; }

    public string AprobadoPor { get; set; }

    public DateTime? AprobadoFecha { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Dias is stored as assigned and is not derived from FechaSalida and FechaReintegro. Callers
    /// must keep it in step with the dates and with DiasSonHabiles.
    /// </summary>
    public int Dias { get; set; }

    public bool Justificada { get; set; }

    public bool Remunerada { get; set; }

    public bool Anulado { get; set; }

    public string AnuladoPor { get; set; }

    public DateTime? AnuladoFecha { get; set; }

    public bool DiasSonHabiles { get; set; }

    public string InstitucionQueRemunera { get; set; }

    /// <summary>
    /// Nullable, so an unset percentage stays distinct from 0. No range is enforced here.
    /// </summary>
    public decimal? PorcentajeRemuneracionInstitucion { get; set; }

    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    public string IdPermiso { get; set; }

    public int IdContratacion { get; set; }

    public virtual NbeDefinicionesNominaPermisos NbeDefinicionesNominaPermisos { get; set; }

    public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }

    /// <summary>
    /// Starts as an empty list, so a new instance can be iterated or added to without a null check
    /// unless a caller assigns null.
    /// </summary>
    public virtual ICollection<NbeNominasPersonalJornadas> NbeNominasPersonalJornadas { get; set; } = new List<NbeNominasPersonalJornadas>();
}
