/*
 * Links a client to a token for an application and user. It records the alias number, creation
 * date, creator and last modification.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesTokens
{
    public string IdCliente { get; set; } = null!;

    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    /// <summary>
    /// A plain int; no uniqueness or range is enforced by this class.
    /// </summary>
    public int Alias { get; set; }

    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Clientes IdClienteNavigation { get; set; } = null!;

    /// <summary>
    /// Required reference to the token record; it is null until assigned or loaded despite the
    /// null! initializer.
    /// </summary>
    public virtual Tokens Tokens { get; set; } = null!;
}
