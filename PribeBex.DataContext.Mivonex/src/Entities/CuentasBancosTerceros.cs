/*
 * Holds a third-party bank account with its currency, creation time and creator, tied through
 * optional ids to a client, supplier or staff member.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CuentasBancosTerceros
{
    public string IdCuenta { get; set; } = null!;

    public string? IdBanco { get; set; }

    /// <summary>
    /// IdMoneda is required but has no reference property in this class.
    /// </summary>
    public string IdMoneda { get; set; } = null!;

    public DateTime Creado { get; set; }

    public string Por { get; set; } = null!;

    public string? IdCliente { get; set; }

    public string? IdProveedor { get; set; }

    public string? IdPersonal { get; set; }

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual Personal? IdPersonalNavigation { get; set; }

    public virtual Proveedores? IdProveedorNavigation { get; set; }
}
