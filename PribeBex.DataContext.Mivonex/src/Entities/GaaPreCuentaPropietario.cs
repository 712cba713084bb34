/*
 * Holds an owner's pre-statement for one billing cycle. It stores totals for rent, late payments,
 * commissions, TotalRetencionesIslr, TotalIva and other services, along with a balance, validation
 * status and its detail lines.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaPreCuentaPropietario
{
    public int IdPreCuentaPropietario { get; set; }

    public int IdCicloFacturacion { get; set; }

    public decimal TotalPagoAlquiler { get; set; }

    public decimal TotalPagoMoroso { get; set; }

    public decimal TotalComisiones { get; set; }

    public decimal TotalRetencionesIslr { get; set; }

    public decimal TotalIva { get; set; }

    public decimal TotalOtrosServicios { get; set; }

    /// <summary>
    /// Stored, not computed: nothing here derives TotalBalance from the other totals, so a change
    /// to any of them must be followed by recalculating it.
    /// </summary>
    public decimal TotalBalance { get; set; }

    public bool Valido { get; set; }

    public string ValidoPor { get; set; }

    public DateTime? ValidoFecha { get; set; }

    public string CreadoPor { get; set; }

    public DateTime CreadoFecha { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<GaaPreCuentaPropietarioDetalles> GaaPreCuentaPropietarioDetalles { get; set; } = new List<GaaPreCuentaPropietarioDetalles>();
}
