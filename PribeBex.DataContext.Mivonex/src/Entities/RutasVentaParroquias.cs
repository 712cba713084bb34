/*
 * Ties a route to a parish through a five-part key of route, country, state, municipality and
 * parish strings, with an activity byte and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RutasVentaParroquias
{
    public string IdRuta { get; set; } = null!;
    public string IdPais { get; set; } = null!;
    public string IdEstado { get; set; } = null!;
    public string IdMunicipio { get; set; } = null!;
    public string IdParroquia { get; set; } = null!;
    public byte Activa { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Starts null despite its non-null declaration and stays so until a DireccionesParroquias
    /// object is assigned.
    /// </summary>
    public virtual DireccionesParroquias DireccionesParroquias { get; set; } = null!;
}
