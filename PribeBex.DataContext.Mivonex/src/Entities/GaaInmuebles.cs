/*
 * Describes one property with its owner, address parts, zone, time offset and the locations inside
 * it.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaInmuebles
{
    public string IdInmueble { get; set; }

    public string Descripcion { get; set; }

    public string Propietario { get; set; }

    public int Tipo { get; set; }

    public string Direccion { get; set; }

    public string Observaciones { get; set; }

    public string IdPais { get; set; }

    public string IdEstado { get; set; }

    public string IdMunicipio { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte[] Rwvs { get; set; }

    /// <summary>
    /// A stored flag only. It is not derived from how many items the GaaInmueblesLocales collection
    /// holds.
    /// </summary>
    public bool VariosLocales { get; set; }

    public string IdZona { get; set; }

    /// <summary>
    /// An offset in whole minutes. For example, -240 is four hours behind UTC and 330 is five and a
    /// half hours ahead.
    /// </summary>
    public int MinutosUtcoffset { get; set; }

    public virtual DireccionesMunicipios DireccionesMunicipios { get; set; }

    public virtual Zonas IdZonaNavigation { get; set; }

    public virtual Clientes PropietarioNavigation { get; set; }

    public virtual ICollection<GaaInmueblesLocales> GaaInmueblesLocales { get; set; } = new List<GaaInmueblesLocales>();
}
