/*
 * Defines a contingency period for a company, optionally narrowed to one site, running from Desde
 * to Hasta, with who created it, when, why and whether it is active. Documentos rows point to it
 * through IdPeriodoContingencia.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DocumentosUblPeriodosContigencia
{
    public int Id { get; set; }

    public string IdCompania { get; set; } = null!;

    /// <summary>
    /// Si es nulo el alcance es para todas las sedes de compañia
    /// </summary>
    public string? IdSedeCompania { get; set; }

    public DateTime Desde { get; set; }

    public DateTime Hasta { get; set; }

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; } = null!;

    public bool Activo { get; set; }

    public string Motivo { get; set; } = null!;

    public virtual CompaniasSede? CompaniasSede { get; set; }

    public virtual ICollection<Documentos> Documentos { get; set; } = new List<Documentos>();
}
