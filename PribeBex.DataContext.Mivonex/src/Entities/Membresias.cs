/*
 * Holds one IdMembresia with its Titular, creation time and creator, and lists the Ventas linked
 * to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Membresias
{
    public string IdMembresia { get; set; } = null!;

    public string Titular { get; set; } = null!;

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; } = null!;

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
