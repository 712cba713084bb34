/*
 * Account type with EsTipoRaiz and EsHaber flags and two integer orders, one general and one for
 * the results report. Account links, chart-of-account details and economic event types reference
 * it. It also owns its report subtypes in TiposCuentasContablesInformes.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposCuentasContables
{
    public string IdTipoCuentaContable { get; set; }

    public string Descripcion { get; set; }

    public bool EsTipoRaiz { get; set; }

    public bool EsHaber { get; set; }

    public int OrdenGeneral { get; set; }

    public int OrdenInformeEstadoResultados { get; set; }

    public virtual ICollection<EnlaceCuentas> EnlaceCuentas { get; set; } = new List<EnlaceCuentas>();

    public virtual ICollection<PlanesDeCuentaDetalle> PlanesDeCuentaDetalle { get; set; } = new List<PlanesDeCuentaDetalle>();

    public virtual ICollection<TipoHechoEconomico> TipoHechoEconomico { get; set; } = new List<TipoHechoEconomico>();

    public virtual ICollection<TiposCuentasContablesInformes> TiposCuentasContablesInformes { get; set; } = new List<TiposCuentasContablesInformes>();
}
