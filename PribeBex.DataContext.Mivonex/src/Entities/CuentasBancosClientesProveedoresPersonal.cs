/*
 * Stores a bank account code for a client, supplier or staff member, with optional owner ids and
 * matching references.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CuentasBancosClientesProveedoresPersonal
{
    public string IdBanco { get; set; } = null!;

    public string CodigoCuenta { get; set; } = null!;

    public int Orden { get; set; }

    /// <summary>
    /// Any combination of these three owner ids is accepted here, including none; choosing which to
    /// fill is up to the caller.
    /// </summary>
    public string? IdCliente { get; set; }

    public string? IdProveedor { get; set; }

    public string? IdPersonal { get; set; }

    public string NombreTitular { get; set; } = null!;

    public DateTime Creado { get; set; }

    public string? CreadoPor { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual Personal? IdPersonalNavigation { get; set; }

    public virtual Proveedores? IdProveedorNavigation { get; set; }
}
