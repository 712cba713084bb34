/*
 * Report-level subtype of an account type, carrying the parent IdTipoCuentaContable plus its own
 * IdTipoCuentaContableInformes, with its own EsHaber flag, order and Obligatorio flag. Account
 * links and chart details can reference this subtype as well as the parent type.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposCuentasContablesInformes
{
    public string IdTipoCuentaContable { get; set; }

    public string IdTipoCuentaContableInformes { get; set; }

    public string Descripcion { get; set; }

    public bool EsHaber { get; set; }

    public int OrdenGeneral { get; set; }

    public bool Obligatorio { get; set; }

    public virtual ICollection<EnlaceCuentas> EnlaceCuentas { get; set; } = new List<EnlaceCuentas>();

    public virtual TiposCuentasContables IdTipoCuentaContableNavigation { get; set; }

    public virtual ICollection<PlanesDeCuentaDetalle> PlanesDeCuentaDetalle { get; set; } = new List<PlanesDeCuentaDetalle>();
}
