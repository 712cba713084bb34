/*
 * Holds the kardex entry for one inventory line: movement type, quantity, unit cost, the balances
 * SaldoCantidad and SaldoCostoTotal, a document reference and several byte flags.
 * MovimientoInventarioA reaches it through a single optional reference. The entry itself
 * references the line, client, supplier, movement type and, optionally, an
 * InstantaneasInventarioDetalle row.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioAKardeX
{
    public int IdMovimientoInventario { get; set; }

    public string IdCliente { get; set; } = null!;

    public string IdProveedor { get; set; } = null!;

    public int TipoMovimiento { get; set; }

    public decimal Cantidad { get; set; }

    public decimal CostoUnitario { get; set; }

    public decimal SaldoCantidad { get; set; }

    public int SaldoCostoTotal { get; set; }

    public byte Interno { get; set; }

    public byte SaldoOk { get; set; }

    public byte SubidoAweb { get; set; }

    public int? InstantaneaDetalleBase { get; set; }

    public DateTime Fecha { get; set; }

    public int? TipoDocumento { get; set; }

    public string NumeroDocumento { get; set; } = null!;

    /// <summary>
    /// Instancia is a nullable Guid, so a new instance holds null rather than Guid.Empty.
    /// </summary>
    public Guid? Instancia { get; set; }

    public byte EsEntrada { get; set; }

    public string Observaciones { get; set; } = null!;

    public virtual Clientes IdClienteNavigation { get; set; } = null!;

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; } = null!;

    public virtual Proveedores IdProveedorNavigation { get; set; } = null!;

    public virtual InstantaneasInventarioDetalle? InstantaneaDetalleBaseNavigation { get; set; }

    public virtual TiposMovimientoInventario TipoMovimientoNavigation { get; set; } = null!;
}
