/*
 * Mutable record with a string key, a description, Rwvs bytes and audit fields; Items starts as an
 * empty list, so adding to a new instance needs no null check.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;
using System.Collections.Generic;

public class Marcas
{
    public string IdMarca { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }
    public virtual ICollection<Items> Items { get; set; } = new List<Items>();
}
