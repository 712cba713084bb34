/*
 * Describes one location within a property, identified by the property code plus a location code.
 * It carries the location's share, category, owner, and check-in and check-out values. It also
 * gathers the contracts, events, nights, company-site links, prices and services tied to the
 * location.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaInmueblesLocales
{
    public string IdInmueble { get; set; }

    public string IdLocal { get; set; }

    public decimal Alicuota { get; set; }

    public string Descripcion { get; set; }

    public string Uso { get; set; }

    /// <summary>
    /// Sistema and ExentoIva are bytes, not bools like Exento elsewhere, so code must compare them
    /// against numbers.
    /// </summary>
    public byte Sistema { get; set; }

    public byte ExentoIva { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte[] Rwvs { get; set; }

    /// <summary>
    /// Stored separately from the owning property's Propietario, and nothing in either class keeps
    /// the two equal.
    /// </summary>
    public string Propietario { get; set; }

    public int Checkin { get; set; }

    public int Checkout { get; set; }

    public string Categoria { get; set; }

    public virtual GaaCategoriasInmueblesLocales CategoriaNavigation { get; set; }

    public virtual GaaInmuebles IdInmuebleNavigation { get; set; }

    public virtual Clientes PropietarioNavigation { get; set; }

    public virtual ICollection<GaaContratos> GaaContratos { get; set; } = new List<GaaContratos>();

    /// <summary>
    /// Two event collections of the same element type. They match the two GaaInmueblesLocales
    /// references on each event.
    /// </summary>
    public virtual ICollection<GaaEstadiasEventos> GaaEstadiasEventosGaaInmueblesLocales { get; set; } = new List<GaaEstadiasEventos>();

    public virtual ICollection<GaaEstadiasEventos> GaaEstadiasEventosGaaInmueblesLocalesNavigation { get; set; } = new List<GaaEstadiasEventos>();

    public virtual ICollection<GaaEstadiasNoches> GaaEstadiasNoches { get; set; } = new List<GaaEstadiasNoches>();

    public virtual ICollection<GaaInmueblesLocalesCompaniasSede> GaaInmueblesLocalesCompaniasSede { get; set; } = new List<GaaInmueblesLocalesCompaniasSede>();

    public virtual ICollection<GaaInmueblesLocalesPrecios> GaaInmueblesLocalesPrecios { get; set; } = new List<GaaInmueblesLocalesPrecios>();

    public virtual ICollection<GaaInmueblesLocalesServicios> GaaInmueblesLocalesServicios { get; set; } = new List<GaaInmueblesLocalesServicios>();
}
