/*
 * Links a location to a service with a contract number and edit tracking.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaInmueblesLocalesServicios
{
    public string IdInmueble { get; set; }

    public string IdLocal { get; set; }

    public string IdServicio { get; set; }

    /// <summary>
    /// Stored as a string, so leading zeros or letters in a contract number are kept.
    /// </summary>
    public string NumeroContrato { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual GaaInmueblesLocales GaaInmueblesLocales { get; set; }

    public virtual GaaServiciosInmuebles IdServicioNavigation { get; set; }
}
