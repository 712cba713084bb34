/*
 * Type of economic event. Boolean switches mark whether it applies to purchases, sales, payments
 * and reversals of purchases and sales. It links to an account type through IdTipoCuentaContable,
 * owns its subtypes and is referenced by purchases.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TipoHechoEconomico
{
    public string IdTipo { get; set; }

    public string Descripcion { get; set; }

    public bool AplicaCompras { get; set; }

    public bool AplicaReversoCompras { get; set; }

    public bool AplicaVentas { get; set; }

    public bool AplicaReversoVentas { get; set; }

    public bool AplicaPagos { get; set; }

    public bool Sistema { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string Aclaratoria { get; set; }

    public int Mru { get; set; }

    public string IdTipoCuentaContable { get; set; }

    /// <summary>
    /// PermiteAdicionesUsuario is separate from Sistema, so the two flags can be set or clear
    /// independently.
    /// </summary>
    public bool PermiteAdicionesUsuario { get; set; }

    public virtual ICollection<Compras> Compras { get; set; } = new List<Compras>();

    public virtual TiposCuentasContables IdTipoCuentaContableNavigation { get; set; }

    public virtual ICollection<SubTipoHechoEconomico> SubTipoHechoEconomico { get; set; } = new List<SubTipoHechoEconomico>();
}
