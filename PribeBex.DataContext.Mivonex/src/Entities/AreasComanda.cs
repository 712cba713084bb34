/*
 * Settings for one order area, with printer and template locations and print flags; Pos03Botones
 * lists the buttons linked to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AreasComanda
{
    public string IdAreaComanda { get; set; } = null!;

    public string? Descripcion { get; set; }

    public string? UbicacionImpresora { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// ImprimirTodoSiempre and NoImprime are bytes while the later flags are bools, so callers
    /// compare them as numbers instead of using them directly as conditions.
    /// </summary>
    public byte ImprimirTodoSiempre { get; set; }

    public byte NoImprime { get; set; }

    public string? UbicacionPlantilla { get; set; }

    public bool ImprimeProforma { get; set; }

    public bool ImprimeAnulacion { get; set; }

    public bool PreguntarEmision { get; set; }

    public virtual ICollection<Pos03Botones> Pos03Botones { get; set; } = new List<Pos03Botones>();
}
