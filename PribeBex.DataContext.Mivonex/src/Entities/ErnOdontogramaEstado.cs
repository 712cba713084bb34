/*
 * Defines a chart state keyed by a string id. It has Color and Borde ids, each pointing to an
 * optional Colores object, along with a Trazo string, PiezaCompleta and Sistema flags, an Mru
 * number and audit fields. The ErnOdontogramaPiezas objects that use this state are kept in a list
 * that is empty by default.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ErnOdontogramaEstado
{
    public string IdEstado { get; set; } = null!;
    public string? Color { get; set; }
    public int Mru { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public string? Borde { get; set; }
    public bool PiezaCompleta { get; set; }
    public bool Sistema { get; set; }
    public string? Trazo { get; set; }
    public virtual Colores? BordeNavigation { get; set; }
    public virtual Colores? ColorNavigation { get; set; }
    public virtual ICollection<ErnOdontogramaPiezas> ErnOdontogramaPiezas { get; set; } = new List<ErnOdontogramaPiezas>();
}
