/*
 * Holds one area record with a printer location, a template location and several print options,
 * together with the department links and the Pos03Botones rows that refer to it. The class is
 * partial, so other declarations can add members to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class AreasComanda
{
    /// <summary>
    /// The type is non-nullable but starts as null!, so a new instance holds null until the caller
    /// assigns it.
    /// </summary>
    public string IdAreaComanda { get; set; } = null!;

    public string? Descripcion { get; set; }

    public string? UbicacionImpresora { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// These two options are bytes, while the later print options are bools, so they hold any value
    /// from 0 to 255 rather than true or false.
    /// </summary>
    public byte ImprimirTodoSiempre { get; set; }

    public byte NoImprime { get; set; }

    public string? UbicacionPlantilla { get; set; }

    public bool ImprimeProforma { get; set; }

    public bool ImprimeAnulacion { get; set; }

    public bool PreguntarEmision { get; set; }

    public virtual ICollection<DepartamentosAreasComanda> DepartamentosAreasComanda { get; set; } = new List<DepartamentosAreasComanda>();

    public virtual ICollection<Pos03Botones> Pos03Botones { get; set; } = new List<Pos03Botones>();
}
