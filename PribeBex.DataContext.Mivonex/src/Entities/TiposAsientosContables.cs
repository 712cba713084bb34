/*
 * Type of journal entry with Sistema and Predeterminado flags and modification fields; its journal
 * entries are reached through AsientosContables.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposAsientosContables
{
    public string IdTipo { get; set; }

    public string Descripcion { get; set; }

    public bool Sistema { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public bool Predeterminado { get; set; }

    public virtual ICollection<AsientosContables> AsientosContables { get; set; } = new List<AsientosContables>();
}
