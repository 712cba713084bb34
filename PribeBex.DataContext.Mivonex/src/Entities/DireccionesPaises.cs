/*
 * Root of the Direcciones address tree: a country with names, a default culture string and a
 * system byte, holding collections of states, banks, companies, couriers, tax payments,
 * responsibility types, vehicles and drivers.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DireccionesPaises
{
    public string IdPais { get; set; } = null!;

    public string? NombreCorto { get; set; }

    public string NombreOriginal { get; set; } = null!;

    /// <summary>
    /// CulturaPredeterminada is a required string, yet it starts as null until assigned, despite
    /// its non-nullable type.
    /// </summary>
    public string CulturaPredeterminada { get; set; } = null!;

    public byte Sistema { get; set; }

    public virtual ICollection<Bancos> Bancos { get; set; } = new List<Bancos>();

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual ICollection<Companias> Companias { get; set; } = new List<Companias>();

    /// <summary>
    /// Each collection starts as an empty list on a new instance, so callers can add or count
    /// without checking for null.
    /// </summary>
    public virtual ICollection<DireccionesEstados> DireccionesEstados { get; set; } = new List<DireccionesEstados>();

    public virtual ICollection<EmpresasCourier> EmpresasCourier { get; set; } = new List<EmpresasCourier>();

    public virtual ICollection<ImpuestosPagos> ImpuestosPagos { get; set; } = new List<ImpuestosPagos>();

    public virtual ICollection<TiposResponsabilidades> TiposResponsabilidades { get; set; } = new List<TiposResponsabilidades>();

    public virtual ICollection<TransporteVehiculos> TransporteVehiculos { get; set; } = new List<TransporteVehiculos>();

    public virtual ICollection<TransporteVehiculosConductores> TransporteVehiculosConductores { get; set; } = new List<TransporteVehiculosConductores>();
}
