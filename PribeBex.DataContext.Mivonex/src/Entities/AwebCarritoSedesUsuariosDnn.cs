/*
 * Current billing and delivery sites of one web user for a client; both site fields are nullable
 * even though both ClientesSedes navigations are declared non-null, so either may be unset.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebCarritoSedesUsuariosDnn
{
    public int IdUsuario { get; set; }

    public string IdCliente { get; set; } = null!;

    public string? SedeFacturacionActual { get; set; }

    public string? SedeEntregaActual { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ClientesSedes ClientesSedes { get; set; } = null!;

    public virtual ClientesSedes ClientesSedesNavigation { get; set; } = null!;
}
