using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

/// <summary>
/// Transacción de entrada o salida de inventario con sus movimientos.
/// </summary>
public class TransaccionES : TransaccionConRenglones<RenglonMovimientoInventario, ItemUnidadInvCapaLista>
{
    /// <summary>
    /// Suma de las cantidades de los renglones; null sin renglones.
    /// </summary>
    public decimal? TotalPiezas => Renglones?.Sum(r => r.Cant);
}

/// <summary>
/// Ajuste de inventario: cada renglón lleva en Cant la diferencia, positiva si suma y negativa si resta.
/// </summary>
public class TrnAjusteInventario : TransaccionES
{
    public List<RenglonMovimientoInventario>? RenglonesConDiferencia => Renglones?.Where(r => r.Cant != 0).ToList();

    public decimal? TotalEntrada => Renglones?.Where(r => r.Cant > 0).Sum(r => r.Cant);

    public decimal? TotalSalida => Renglones?.Where(r => r.Cant < 0).Sum(r => r.Cant);
}
