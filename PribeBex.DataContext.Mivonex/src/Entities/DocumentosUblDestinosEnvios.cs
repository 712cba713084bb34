/*
 * A lookup of send destinations, each with an Id and Descripcion, listing the DocumentosUblEnvios
 * attempts that point to it through IdDestino.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DocumentosUblDestinosEnvios
{
    public int Id { get; set; }

    public string Descripcion { get; set; } = null!;

    public virtual ICollection<DocumentosUblEnvios> DocumentosUblEnvios { get; set; } = new List<DocumentosUblEnvios>();
}
