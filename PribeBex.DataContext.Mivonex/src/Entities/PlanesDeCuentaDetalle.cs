/*
 * Holds one account line of a chart of accounts: its plan, codes, parent, description, level,
 * account type and subtype, the usage flags, and client, supplier, personnel and IdCb ids.
 * Navigation collections link it to journal entry details, voucher entries, period links,
 * pre-entry links and opening balances, while reference navigations point to its plan, account
 * type and report type records.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PlanesDeCuentaDetalle
{
    public string IdPlan { get; set; } = null!;

    public string IdCuentaDetalle { get; set; } = null!;

    public string IdCuentaDetalleMostrar { get; set; } = null!;

    /// <summary>
    /// The Util*, Terceros*, PartidaMonetaria, Punta and Salida flags are bytes rather than bools,
    /// so callers compare them as numbers.
    /// </summary>
    public byte UtilCentroCosto { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public int Codigo { get; set; }

    /// <summary>
    /// Nullable, so an account line may carry no Padre value, while Codigo, an int, always has one.
    /// </summary>
    public int? Padre { get; set; }

    public string Descripcion { get; set; } = null!;

    public byte PartidaMonetaria { get; set; }

    public byte UtilDocumento { get; set; }

    public byte UtilTerceros { get; set; }

    public byte TercerosClientes { get; set; }

    public byte TercerosProveedores { get; set; }

    public byte TercerosPersonal { get; set; }

    public byte Punta { get; set; }

    public byte Salida { get; set; }

    public string TipoNm { get; set; } = null!;

    public string SubTipoNm { get; set; } = null!;

    public int Nivel { get; set; }

    public string IdCliente { get; set; } = null!;

    public string IdProveedor { get; set; } = null!;

    public string IdPersonal { get; set; } = null!;

    public string IdCb { get; set; } = null!;

    public bool SubRamaPredeterminada { get; set; }

    public virtual ICollection<AsientosContablesDetalle> AsientosContablesDetalle { get; set; } = new List<AsientosContablesDetalle>();

    public virtual ICollection<ComprobantesContablesAsientos> ComprobantesContablesAsientos { get; set; } = new List<ComprobantesContablesAsientos>();

    /// <summary>
    /// Starts as null despite its non-nullable type; it holds a PlanesDeCuenta only once loaded or
    /// assigned.
    /// </summary>
    public virtual PlanesDeCuenta IdPlanNavigation { get; set; } = null!;

    public virtual ICollection<PeriodosContablesEnlacesCuentas> PeriodosContablesEnlacesCuentas { get; set; } = new List<PeriodosContablesEnlacesCuentas>();

    public virtual ICollection<PreAsientosContablesEnlaces> PreAsientosContablesEnlaces { get; set; } = new List<PreAsientosContablesEnlaces>();

    public virtual ICollection<SaldosInicialesPeriodo> SaldosInicialesPeriodo { get; set; } = new List<SaldosInicialesPeriodo>();

    public virtual TiposCuentasContables TipoNmNavigation { get; set; } = null!;

    public virtual TiposCuentasContablesInformes TiposCuentasContablesInformes { get; set; } = null!;
}
