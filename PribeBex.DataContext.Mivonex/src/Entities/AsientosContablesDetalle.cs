/*
 * One line of an accounting entry, posting Debe or Haber amounts to a chart-of-accounts line, with
 * optional client, supplier, staff and auxiliary-tree references.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AsientosContablesDetalle
{
    public int IdAsientoContableDetalle { get; set; }

    public int IdAsiento { get; set; }

    public int Orden { get; set; }

    public int IdPlanDetalle { get; set; }

    /// <summary>
    /// Debe and Haber are separate non-null decimals that start at 0; nothing here keeps one of
    /// them at zero or balances the entry.
    /// </summary>
    public decimal Debe { get; set; }

    public decimal Haber { get; set; }

    public DateTime FechaOrigen { get; set; }

    public string? ResumenAuxiliares { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdCliente { get; set; }

    public string? IdProveedor { get; set; }

    public string? IdPersonal { get; set; }

    public string? Origen { get; set; }

    /// <summary>
    /// IdCcdetalle is nullable and resolves through IdCcdetalleNavigation to an
    /// ArbolesAuxiliaresDetalle node.
    /// </summary>
    public int? IdCcdetalle { get; set; }

    public string Concepto { get; set; } = null!;

    public virtual AsientosContables IdAsientoNavigation { get; set; } = null!;

    public virtual ArbolesAuxiliaresDetalle? IdCcdetalleNavigation { get; set; }

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual Personal? IdPersonalNavigation { get; set; }

    public virtual PlanesDeCuentaDetalle IdPlanDetalleNavigation { get; set; } = null!;

    public virtual Proveedores? IdProveedorNavigation { get; set; }
}
