/*
 * Keeps ordered label and value text pairs for one client; the client reference is declared
 * non-null but starts as null until assigned.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DatosClientesB2b
{
    public string IdCliente { get; set; } = null!;

    public int Orden { get; set; }

    public string? Etiqueta { get; set; }

    public string? Valor { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Clientes IdClienteNavigation { get; set; } = null!;
}
