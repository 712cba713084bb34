/*
 * Maps a virtual POS and payment method to a point of payment, channel and bank account, reached
 * through IdPosVirtualNavigation, IdPuntoNavigation and IdCbNavigation, and lists the platform
 * configurations built on it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PosVirtualPuntoDePago
{
    public string IdPosVirtual { get; set; } = null!;

    public string IdFormaDePago { get; set; } = null!;

    public string IdPunto { get; set; } = null!;

    public int Canal { get; set; }

    public string IdCb { get; set; } = null!;

    public virtual CuentasBancos IdCbNavigation { get; set; } = null!;

    public virtual Posvirtual IdPosVirtualNavigation { get; set; } = null!;

    public virtual PuntosDePago IdPuntoNavigation { get; set; } = null!;

    public virtual ICollection<PosVirtualConfiguracionPlataformaPuntoDePago> PosVirtualConfiguracionPlataformaPuntoDePago { get; set; } = new List<PosVirtualConfiguracionPlataformaPuntoDePago>();
}
