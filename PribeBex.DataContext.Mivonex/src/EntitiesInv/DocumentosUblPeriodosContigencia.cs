/*
 * Defines a contingency period for one company site, bounded by Desde and Hasta, with creation
 * data, an active flag and a reason. Documents point to it through their nullable
 * IdPeriodoContingencia and are listed in Documentos.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DocumentosUblPeriodosContigencia
{
    public int Id { get; set; }

    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    /// <summary>
    /// Both bounds are non-nullable, and this type does not check that Desde comes before Hasta.
    /// </summary>
    public DateTime Desde { get; set; }

    public DateTime Hasta { get; set; }

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; }

    public bool Activo { get; set; }

    public string Motivo { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }

    public virtual ICollection<Documentos> Documentos { get; set; } = new List<Documentos>();
}
