/*
 * An activity with a string id, an optional description, audit fields, and int Mru and
 * PrepagarNivel values. Its collections of AtencionClientePaciente and ErnCitas are each empty on
 * a new instance.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ErnActividades
{
    public string IdActividad { get; set; } = null!;
    public string? Descripcion { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public int Mru { get; set; }
    public int PrepagarNivel { get; set; }
    public virtual ICollection<AtencionClientePaciente> AtencionClientePaciente { get; set; } = new List<AtencionClientePaciente>();
    public virtual ICollection<ErnCitas> ErnCitas { get; set; } = new List<ErnCitas>();
}
