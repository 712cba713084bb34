/*
 * Lookup of delivery destinations, each an Id and description, listing the DocumentosUblEnvios
 * attempts that name it through IdDestino.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DocumentosUblDestinosEnvios
{
    public int Id { get; set; }

    public string Descripcion { get; set; }

    public virtual ICollection<DocumentosUblEnvios> DocumentosUblEnvios { get; set; } = new List<DocumentosUblEnvios>();
}
