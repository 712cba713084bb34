/*
 * One error trace entry for electronic payment: an int id, an optional date and URL, and the
 * required text Contenido.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcTrazaErroresPagoElectronico
{
    public int IdTraza { get; set; }
    public DateTime? Fecha { get; set; }
    public string? Url { get; set; }
    public string Contenido { get; set; } = null!;
}
