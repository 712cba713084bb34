/*
 * Records a dispatch guide for one supplier: who made it and when, counts and amounts of the sales
 * it covers, its current status, and vehicle and driver details, along with the sales list and a
 * status history. The current status lives in IdStatus, FechaStatus, ObservacionesStatus and
 * StatusPor, and each GuiasDespachoStatusHistorial row carries the same four values. Nothing here
 * appends to the history when the status changes.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GuiasDespacho
{
    public int IdGuia { get; set; }

    public string? IdCompania { get; set; }

    public string? IdSedeCompania { get; set; }

    public DateTime FechaCreacion { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public string IdProveedor { get; set; } = null!;

    /// <summary>
    /// The sale totals are stored values; this class does not derive them from the Ventas list.
    /// </summary>
    public int TotalOperacionesVentas { get; set; }

    public decimal TotalMontoVentaSinIva { get; set; }

    public decimal TotalMontoVentaIva { get; set; }

    public decimal TotalMontoVentaIvaretenido { get; set; }

    public decimal TotalMontoVentaTotal { get; set; }

    public int IdStatus { get; set; }

    public DateTime FechaStatus { get; set; }

    public string? ObservacionesStatus { get; set; }

    public string StatusPor { get; set; } = null!;

    public string? VehiculoClase { get; set; }

    public string? VehiculoMarca { get; set; }

    public string? VehiculoModelo { get; set; }

    public string? VehiculoPlacas { get; set; }

    public string? ConductorNombre { get; set; }

    public string? ConductorId { get; set; }

    public virtual CompaniasSede? CompaniasSede { get; set; }

    public virtual Proveedores IdProveedorNavigation { get; set; } = null!;

    public virtual GuiasDespachoStatus IdStatusNavigation { get; set; } = null!;

    public virtual ICollection<GuiasDespachoStatusHistorial> GuiasDespachoStatusHistorial { get; set; } = new List<GuiasDespachoStatusHistorial>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
