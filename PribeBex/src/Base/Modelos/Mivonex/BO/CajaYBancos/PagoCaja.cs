using System.Collections.ObjectModel;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

/// <summary>
/// Pago registrado en caja para una transacción: un renglón por movimiento de caja.
/// </summary>
public class PagoCaja
{
    public ObservableCollection<FormaDePagoRenglon> Renglones { get; set; } = [];
}
