namespace PribeBex.Base.Tipos.Cobranzas;

/// <summary>
/// Ventas.CobroAdelantado: cómo se cobra la venta.
/// </summary>
public enum TipoAdelanto : byte
{
    PagadaDeContado = 0
}
