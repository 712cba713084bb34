/*
 * Holds one Inventarios row. Its CompaniasSede collection starts empty and gathers the rows whose
 * InvNavigation points here.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesApiClient;

public partial class Inventarios
{
    public string IdInventario { get; set; } = null!;

    public DateTime Creado { get; set; }

    public string? Descripcion { get; set; }

    /// <summary>
    /// This non-nullable array starts as null through null! until it is assigned.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();
}
