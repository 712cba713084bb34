/*
 * Holds a municipal tax percentage for one department at one company site, identified by
 * department, company and site ids, with audit fields.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DepartamentosCompanias
{
    public string IdDepartamento { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public decimal PorcentajeImpuestoMunicipal { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;
}
