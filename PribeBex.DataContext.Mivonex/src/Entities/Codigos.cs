/*
 * A code with description, active flag and related text fields, plus the Abonados that reference
 * it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Codigos
{
    public string IdCodigo { get; set; } = null!;

    public string? Descripcion { get; set; }

    /// <summary>
    /// A nullable byte, so null is possible in addition to any 0–255 value.
    /// </summary>
    public byte? Activo { get; set; }

    public string? Consultor { get; set; }

    public string? CentroAcopio { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<Abonados> Abonados { get; set; } = new List<Abonados>();
}
