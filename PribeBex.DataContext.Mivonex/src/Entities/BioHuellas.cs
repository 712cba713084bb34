/*
 * Header of a fingerprint set tied to a module, with a reference count and a delete flag; its
 * per-finger records are in BioHuellasDetalle.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class BioHuellas
{
    public string IdBioHuella { get; set; } = null!;

    public string Modulo { get; set; } = null!;

    public DateTime? Fecha { get; set; }

    public int? Referencias { get; set; }

    public byte? Borrar { get; set; }

    public virtual ICollection<BioHuellasDetalle> BioHuellasDetalle { get; set; } = new List<BioHuellasDetalle>();
}
