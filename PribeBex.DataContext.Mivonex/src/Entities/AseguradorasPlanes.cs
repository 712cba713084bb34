/*
 * One plan of an insurer, named by the IdAseguradora and IdPlan pair; it points to its
 * Aseguradoras owner through IdAseguradoraNavigation and lists its fee lines in
 * AseguradorasBaremos.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AseguradorasPlanes
{
    public string IdAseguradora { get; set; } = null!;

    public string IdPlan { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<AseguradorasBaremos> AseguradorasBaremos { get; set; } = new List<AseguradorasBaremos>();

    public virtual Aseguradoras IdAseguradoraNavigation { get; set; } = null!;
}
