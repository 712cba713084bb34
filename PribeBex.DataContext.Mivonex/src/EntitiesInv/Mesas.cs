/*
 * Mutable record with no behavior; IdAmbiente is the plain value beside the IdAmbienteNavigation
 * reference, and Activa is a nullable byte, so callers compare numbers and handle null rather than
 * test a bool.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;

public class Mesas
{
    public string IdMesa { get; set; } = null!;

    public string IdAmbiente { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public byte? Activa { get; set; }

    public int? NumeroPuestos { get; set; }

    public int? X { get; set; }

    public int? Y { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? SubTitulo { get; set; }

    public virtual Ambientes IdAmbienteNavigation { get; set; } = null!;
}
