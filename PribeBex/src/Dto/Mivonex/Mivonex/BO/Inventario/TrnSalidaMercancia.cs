using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

/// <summary>
/// Salida (egreso) de mercancía hacia un proveedor, con sus documentos de referencia.
/// </summary>
public class TrnSalidaMercancia : TransaccionES
{
    public string? NumeroDocumento { get; set; }

    public string? NumeroControl { get; set; }

    public string? NumeroPedido { get; set; }

    public ModelBaseNombre? Proveedor { get; set; }
}
