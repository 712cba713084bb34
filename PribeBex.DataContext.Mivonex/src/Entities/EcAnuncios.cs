/*
 * An announcement with a numeric id, title, author, optional date and content text, with no
 * navigations.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcAnuncios
{
    public int IdAnuncio { get; set; }

    public string Titulo { get; set; } = null!;

    public string RealizadoPor { get; set; } = null!;

    public DateTime? Fecha { get; set; }

    public string Contenido { get; set; } = null!;
}
