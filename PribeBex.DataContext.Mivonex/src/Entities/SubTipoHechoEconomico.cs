/*
 * A subtype under a TipoHechoEconomico, keyed by type and subtype strings, with description,
 * system flag, notes, an Mru count and audit fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SubTipoHechoEconomico
{
    public string IdTipo { get; set; } = null!;
    public string IdSubTipo { get; set; } = null!;
    public string Descripcion { get; set; } = null!;
    public bool Sistema { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public string Aclaratoria { get; set; }
    /// <summary>
    /// A non-nullable int, so a new subtype starts at 0.
    /// </summary>
    public int Mru { get; set; }

    /// <summary>
    /// Starts null until assigned. The Compras collection below starts as an empty List.
    /// </summary>
    public virtual TipoHechoEconomico IdTipoNavigation { get; set; } = null!;
    public virtual ICollection<Compras> Compras { get; set; } = new List<Compras>();
}
