/*
 * Holds one inventory adjustment header: who made it, why, its physical versus recorded quantity
 * and cost totals, the Filtro values stored with it, and references to its site, inventory,
 * currency and the sale named by IdVentaAnulada. Its lines are AjusteInventarioRenglones rows,
 * each pointing back through IdAjuste, and related movements sit in MovimientoInventarioA. The
 * class only stores values, and no total here is computed from the lines.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class AjusteInventario
{
    public int IdAjuste { get; set; }

    public DateTime? Fecha { get; set; }

    public string RealizadoPor { get; set; }

    public string Motivo { get; set; }

    public byte? AjusteRealizado { get; set; }

    /// <summary>
    /// The four totals are nullable and set from outside; nothing here sums the lines into them, so
    /// an unfilled header reads null rather than zero.
    /// </summary>
    public decimal? TotalCantidadFisica { get; set; }

    public decimal? TotalCantidadInventario { get; set; }

    public decimal? TotalCostoFisico { get; set; }

    public decimal? TotalCostoInventario { get; set; }

    public string IdCompania { get; set; }

    public string Estacion { get; set; }

    public byte? RenglonesArchivados { get; set; }

    public string Optimizacion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string Inv { get; set; }

    public string IdSedeCompania { get; set; }

    public int? IdLoteTransporte { get; set; }

    public bool Sistema { get; set; }

    public int? IdVentaAnulada { get; set; }

    public string MonedaTransaccion { get; set; }

    public int Version { get; set; }

    public bool EsChequeo { get; set; }

    public string FiltroIdDeposito { get; set; }

    public string FiltroClaseDepartamento { get; set; }

    public string FiltroDepartamento { get; set; }

    public string FiltroMarca { get; set; }

    public string FiltroItemDesde { get; set; }

    public string FiltroItemHasta { get; set; }

    public bool? FiltroSoloExistencia { get; set; }

    public int ChequeoTerminado { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }

    /// <summary>
    /// Starts as an empty list, so lines can be added to a new header without a null check.
    /// </summary>
    public virtual ICollection<AjusteInventarioRenglones> AjusteInventarioRenglones { get; set; } = new List<AjusteInventarioRenglones>();

    public virtual Ventas IdVentaAnuladaNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; }

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual Monedas MonedaTransaccionNavigation { get; set; }
}
