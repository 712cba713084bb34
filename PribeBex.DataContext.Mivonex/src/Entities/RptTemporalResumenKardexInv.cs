/*
 * One row of an inventory movement summary. It is keyed by instance, inventory, deposit, item,
 * unit and layer code, and holds opening quantity, entry and exit columns split by source, totals,
 * costs and an Items navigation. Every amount is a non-nullable decimal, so an unset column reads
 * 0. The class computes nothing, so values such as EntradaTotal or CostoUnitarioPromedio are only
 * what the writer stored.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalResumenKardexInv
{
    public Guid IdInstancia { get; set; }
    public string Inv { get; set; }
    public string IdDeposito { get; set; }
    public string IdItem { get; set; }
    public string IdUnidad { get; set; }
    public string ItemCapaCodigo { get; set; }
    public DateTime Fecha { get; set; }
    public string OrigenInicial { get; set; }
    public decimal CantidadInicial { get; set; }
    public decimal EntradaProveedor { get; set; }
    public decimal EntradaInterno { get; set; }
    public decimal EntradaMerma { get; set; }
    public decimal EntradaProduccion { get; set; }
    public decimal SalidaProveedor { get; set; }
    public decimal SalidaInterno { get; set; }
    public decimal SalidaMerma { get; set; }
    public decimal SalidaProduccion { get; set; }
    public decimal CantidadActual { get; set; }
    public decimal Variacion { get; set; }
    /// <summary>
    /// A bool here, whereas the similar RptTemporalResumenKardexInventario row stores
    /// TieneMovimientos as a byte.
    /// </summary>
    public bool TieneMovimientos { get; set; }
    public decimal EntradaVenta { get; set; }
    public decimal SalidaVenta { get; set; }
    public decimal EntradaTotal { get; set; }
    public decimal SalidaTotal { get; set; }
    public decimal EntradaCostoTotal { get; set; }
    public decimal SalidaCostoTotal { get; set; }
    public decimal CostoInicial { get; set; }
    public decimal AutoConsumoTotal { get; set; }
    public decimal AutoConsumoCostoTotal { get; set; }
    public decimal CostoFinal { get; set; }
    public decimal CostoUnitarioPromedio { get; set; }
    public bool CostoTotalEsProm { get; set; }
    /// <summary>
    /// Declared non-null but initialized to null through the null-forgiving operator, so it stays
    /// null until something assigns the related Items object.
    /// </summary>
    public virtual Items IdItemNavigation { get; set; } = null!;
}
