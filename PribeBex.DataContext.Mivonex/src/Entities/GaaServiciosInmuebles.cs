/*
 * Describes a property service with national and municipal flags and an optional link to an Items
 * entry. It also lists the premises-level service rows that use it; that list starts empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaServiciosInmuebles
{
    public string IdServicio { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// EsImpuestoNacional and EsImpuestoMunicipal are independent flags, so both, either or neither
    /// may be true.
    /// </summary>
    public bool EsImpuestoNacional { get; set; }

    public bool EsImpuestoMunicipal { get; set; }

    public string? IdItem { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Items? IdItemNavigation { get; set; }

    public virtual ICollection<GaaInmueblesLocalesServicios> GaaInmueblesLocalesServicios { get; set; } = new List<GaaInmueblesLocalesServicios>();
}
