/*
 * Lookup of event types, each with an id, a short and a long name, and the events of that type.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadiasEventosTipos
{
    public int Id { get; set; }

    public string NombreCorto { get; set; }

    public string Nombre { get; set; }

    public virtual ICollection<GaaEstadiasEventos> GaaEstadiasEventos { get; set; } = new List<GaaEstadiasEventos>();
}
