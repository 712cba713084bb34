/*
 * Registers an instance name with its creation time and creator.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemsInstancias
{
    public string Instancia { get; set; } = null!;

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; }
}
