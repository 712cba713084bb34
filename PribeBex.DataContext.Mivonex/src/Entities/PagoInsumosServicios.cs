/*
 * A supply payment with an optional supplier and company, a creator, creation date, details and
 * change stamp. The OrdenServiciosDetalleInsumos rows linked to it start as an empty list.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PagoInsumosServicios
{
    public int Id { get; set; }

    public string? IdProveedor { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? Detalles { get; set; }

    public string? IdCompania { get; set; }

    public virtual Companias? IdCompaniaNavigation { get; set; }

    public virtual Proveedores? IdProveedorNavigation { get; set; }

    public virtual ICollection<OrdenServiciosDetalleInsumos> OrdenServiciosDetalleInsumos { get; set; } = new List<OrdenServiciosDetalleInsumos>();
}
