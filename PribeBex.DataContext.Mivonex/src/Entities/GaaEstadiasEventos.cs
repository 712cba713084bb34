/*
 * Logs one event in a stay's history: when it happened, who did it, its type, current and prior
 * location codes, and optional price, night and reason details.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadiasEventos
{
    public int Id { get; set; }

    public DateTime Fecha { get; set; }

    public int IdEstadia { get; set; }

    public string IdUsuario { get; set; }

    public int Tipo { get; set; }

    public string Inmueble { get; set; }

    public string Local { get; set; }

    public string InmuebleAnterior { get; set; }

    public string LocalAnterior { get; set; }

    public decimal? PrecioMasIva { get; set; }

    public string Descripcion { get; set; }

    /// <summary>
    /// Most value fields in this class are nullable, so an event row can leave any of them empty.
    /// </summary>
    public int? Noches { get; set; }

    public DateTime? FechaNoche { get; set; }

    public string Motivo { get; set; }

    public string AutorizadoPor { get; set; }

    public string IdEstacion { get; set; }

    public decimal? Monto { get; set; }

    public virtual GaaInmueblesLocales GaaInmueblesLocales { get; set; }

    /// <summary>
    /// Two references of the same type. Each one is matched by one of the two event collections on
    /// GaaInmueblesLocales.
    /// </summary>
    public virtual GaaInmueblesLocales GaaInmueblesLocalesNavigation { get; set; }

    public virtual GaaEstadias IdEstadiaNavigation { get; set; }

    public virtual GaaEstadiasEventosTipos TipoNavigation { get; set; }
}
