/*
 * Stores one line of an inventory adjustment: item, unit, layer code and deposit, the quantity
 * before and after, the difference, unit and net cost, and optional balance and preload values.
 * IdAjusteNavigation leads back to the header whose AjusteInventarioRenglones collection holds the
 * line.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class AjusteInventarioRenglones
{
    public int Id { get; set; }

    public int IdAjuste { get; set; }

    public string Inv { get; set; }

    public string IdItem { get; set; }

    public string IdUnidad { get; set; }

    public string ItemCapaCodigo { get; set; }

    public decimal CantAnterior { get; set; }

    public decimal Cant { get; set; }

    /// <summary>
    /// Stored as given; nothing in this class keeps it in step with Cant and CantAnterior.
    /// </summary>
    public decimal DiferenciaAjuste { get; set; }

    public decimal CostoUnitario { get; set; }

    public decimal CostoTotalNeto { get; set; }

    public string IdDeposito { get; set; }

    public DateTime Fecha { get; set; }

    public byte Valido { get; set; }

    public int Tipo { get; set; }

    public string MonedaTransaccion { get; set; }

    public string ExtMonedaCosto { get; set; }

    public decimal? ExtFactorCambioCosto { get; set; }

    public byte TieneSaldoExistencia { get; set; }

    public decimal? SaldoExistencia { get; set; }

    public decimal? PrecargaExistenciaCorte { get; set; }

    public DateTime? PrecargaFechaCorte { get; set; }

    public byte[] Rwws { get; set; }

    public virtual AjusteInventario IdAjusteNavigation { get; set; }

    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; }
}
