namespace PribeBex.DataContext.Mivonex.Entities;
/// <summary>
/// AjusteInventarioRenglones is one line of an adjustment, tied to its header by IdAjuste. It
/// carries the before and after quantities, costs, deposit and currency of one item unit, and holds
/// its pattern and serial rows as child collections.
/// </summary>
public class AjusteInventarioRenglones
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
    /// DiferenciaAjuste and CostoTotalNeto are stored, not computed here from CantAnterior, Cant
    /// and CostoUnitario, so all of them must be set together to stay consistent.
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
    /// <summary>
    /// TieneSaldoExistencia is a byte flag beside the nullable SaldoExistencia; the class does not
    /// tie one to the other.
    /// </summary>
    public byte TieneSaldoExistencia { get; set; }
    public decimal? SaldoExistencia { get; set; }

    public virtual AjusteInventario IdAjusteNavigation { get; set; }
    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; }
    public virtual ICollection<AjusteInventarioRenglonesPatronesA> AjusteInventarioRenglonesPatronesA { get; set; } = [];
    public virtual ICollection<AjusteInventarioRenglonesSerialesA> AjusteInventarioRenglonesSerialesA { get; set; } = [];
}
