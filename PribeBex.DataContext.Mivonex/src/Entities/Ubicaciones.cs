/*
 * Stores a location as a NetTopologySuite Geometry, with who generated it, when, and whether it
 * was verified. Despite its name, IdCobroReportado is a collection of reported collections tied to
 * the location.
 */
#nullable disable
using System;
using System.Collections.Generic;
using NetTopologySuite.Geometries;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Ubicaciones
{
    public int IdUbicacion { get; set; }

    public Geometry Ubicacion { get; set; }

    public string GeneradoPor { get; set; }

    public DateTime GeneradoFecha { get; set; }

    public bool Verificado { get; set; }

    public virtual ICollection<CobrosReportados> IdCobroReportado { get; set; } = new List<CobrosReportados>();
}
