/*
 * A budget for a client or patient item. It holds a priority, date, tax-free unit price in a
 * required currency, who fixed the price and when, an active flag and a company site. Service
 * order lines point to it through their IdPresupuesto.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosPresupuesto
{
    public int Id { get; set; }

    public string? IdCliente { get; set; }

    public string? IdPaciente { get; set; }

    public string? IdItem { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public int Prioridad { get; set; }

    public DateTime Fecha { get; set; }

    /// <summary>
    /// PrecioUnitarioSinIva is a non-nullable decimal, whereas the company ids further down are
    /// nullable, so CompaniasSede can be absent.
    /// </summary>
    public decimal PrecioUnitarioSinIva { get; set; }

    public bool Activo { get; set; }

    public string IdMoneda { get; set; } = null!;

    public string? PrecioFijadoPor { get; set; }

    public DateTime? PrecioFijadoFecha { get; set; }

    public string? Detalles { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdCompania { get; set; }

    public string? IdSedeCompania { get; set; }

    public virtual ClientesPacientes? ClientesPacientes { get; set; }

    public virtual CompaniasSede? CompaniasSede { get; set; }

    public virtual Items? IdItemNavigation { get; set; }

    public virtual Monedas IdMonedaNavigation { get; set; } = null!;

    public virtual ICollection<OrdenServiciosDetalle> OrdenServiciosDetalle { get; set; } = new List<OrdenServiciosDetalle>();
}
