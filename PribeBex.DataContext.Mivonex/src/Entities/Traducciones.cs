/*
 * A text in one language, identified by integer Id with an Idioma code, a date and an optional
 * Enviado integer.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Traducciones
{
    public int Id { get; set; }

    public int Idioma { get; set; }

    public DateTime Fecha { get; set; }

    public int? Enviado { get; set; }

    public string Texto { get; set; }
}
