/*
 * Defines a virtual POS device: description, active flag, platform name, the workstation it may be
 * installed on, and printing and confirmation options, with its points of payment and stored
 * vouchers.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Posvirtual
{
    public string IdPosVirtual { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public bool Activo { get; set; }

    public string Plataforma { get; set; } = null!;

    public bool InstaladoEnEstacion { get; set; }

    public string IdEstacion { get; set; } = null!;

    /// <summary>
    /// The four AutoImprimir flags cover approval and denial vouchers, each for the main print and
    /// for the copy.
    /// </summary>
    public bool AutoImprimirVoucherAprobacion { get; set; }

    public bool AutoImprimirVoucherDenegacion { get; set; }

    public bool AutoImprimirVoucherAprobacionCopia { get; set; }

    public bool AutoImprimirVoucherDenegacionCopia { get; set; }

    public bool AutoConfirmarTransaccionPendiente { get; set; }

    public virtual EstacionesDeTrabajo? IdEstacionNavigation { get; set; }

    public virtual ICollection<PosVirtualPuntoDePago> PosVirtualPuntoDePago { get; set; } = new List<PosVirtualPuntoDePago>();

    public virtual ICollection<PosvirtualVouchers> PosvirtualVouchers { get; set; } = new List<PosvirtualVouchers>();
}
