/*
 * Records a distributor id for a module, with creation time and optional creator.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Distribuidores
{
    public string IdModulo { get; set; } = null!;

    public string IdDistribuidor { get; set; } = null!;

    public DateTime Creado { get; set; }

    public string? CreadoPor { get; set; }
}
