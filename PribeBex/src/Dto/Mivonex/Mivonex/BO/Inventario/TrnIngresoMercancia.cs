using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

/// <summary>
/// Ingreso (entrada) de mercancía de un proveedor, con sus documentos de referencia.
/// </summary>
public class TrnIngresoMercancia : TransaccionES
{
    public string? NumeroDocumento { get; set; }

    public string? NumeroControl { get; set; }

    public string? NumeroPedido { get; set; }

    public ModelBaseNombre? Proveedor { get; set; }
}
