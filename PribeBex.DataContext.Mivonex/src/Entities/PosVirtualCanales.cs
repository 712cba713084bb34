/*
 * Lookup of virtual POS channels: a numeric Id with a description, plus the platform
 * point-of-payment configurations whose Canal refers to it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PosVirtualCanales
{
    public int Id { get; set; }

    public string Descripcion { get; set; } = null!;

    public virtual ICollection<PosVirtualConfiguracionPlataformaPuntoDePago> PosVirtualConfiguracionPlataformaPuntoDePago { get; set; } = new List<PosVirtualConfiguracionPlataformaPuntoDePago>();
}
