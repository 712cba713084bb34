/*
 * Holds one instalment of a service order line. It records cost parts, the amount with and without
 * tax, percentages, a due date and commission state, with links to a sale and an account movement.
 * OrdenServiciosDetallePersonal rows hang off each instalment.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosDetalleCuotas
{
    /// <summary>
    /// This carries a trailing 1 because C# forbids a member named exactly like its enclosing type,
    /// OrdenServiciosDetalleCuotas.
    /// </summary>
    public int OrdenServiciosDetalleCuotas1 { get; set; }

    public int IdOrdenServicioDetalle { get; set; }

    public int IdCuota { get; set; }

    public byte EsInicial { get; set; }

    public decimal CostoBase { get; set; }

    public decimal CostoDeducibleTdc { get; set; }

    public decimal CostoInsumos { get; set; }

    /// <summary>
    /// TotalCosto is a stored value, and the class does not derive it from the cost parts around
    /// it.
    /// </summary>
    public decimal TotalCosto { get; set; }

    public decimal MontoCuota { get; set; }

    public decimal MontoCuotaMasImpuesto { get; set; }

    public decimal PorcentajeCostoCuota { get; set; }

    public decimal PorcentajeNetoCuota { get; set; }

    public DateTime FechaVencimiento { get; set; }

    public int? IdVenta { get; set; }

    public int? IdMovimientoCuenta { get; set; }

    public decimal? UtilidadEmpresa { get; set; }

    public decimal? UtilidadServidores { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public int DestinoPago { get; set; }

    public byte AdelantoPagadoConTdc { get; set; }

    public decimal CostoLab { get; set; }

    public decimal CostoDeducibleTdcpersonal { get; set; }

    /// <summary>
    /// Generating and regenerating a commission each have their own byte flag, nullable date and
    /// user, so both sets can be filled at once.
    /// </summary>
    public DateTime? FechaComisionGenerada { get; set; }

    public byte ComisionGenerada { get; set; }

    public string? ComisionGeneradaPor { get; set; }

    public DateTime? FechaComisionRegenerada { get; set; }

    public byte ComisionReGenerada { get; set; }

    public string? ComisionReGeneradaPor { get; set; }

    public virtual MovimientoCuenta? IdMovimientoCuentaNavigation { get; set; }

    public virtual OrdenServiciosDetalle IdOrdenServicioDetalleNavigation { get; set; } = null!;

    public virtual Ventas? IdVentaNavigation { get; set; }

    public virtual ICollection<AseguradorasClaves> AseguradorasClaves { get; set; } = new List<AseguradorasClaves>();

    public virtual ICollection<OrdenServiciosDetallePersonal> OrdenServiciosDetallePersonal { get; set; } = new List<OrdenServiciosDetallePersonal>();
}
