/*
 * Holds one inventory with its creation time, description and audit fields. CompaniasSede lists
 * branches linked to it and starts as an empty list.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Inventarios
{
    public string IdInventario { get; set; } = null!;

    public DateTime Creado { get; set; }

    public string? Descripcion { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();
}
