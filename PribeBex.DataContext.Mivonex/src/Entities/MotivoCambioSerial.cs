namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// CUANDO SE HACEN CAMBIOS DE SERIAL EN ALMACEN Y EMISION DE GUIAS
/// </summary>
public partial class MotivoCambioSerial
{
    public string MotivoCambio { get; set; } = null!;

    /// <summary>
    /// Nullable byte flags; null is a third state besides zero and non-zero.
    /// </summary>
    public byte? RequiereSerialAnterior { get; set; }

    public byte? RequiereSerialNuevo { get; set; }

    public byte? Predeterminado { get; set; }

    public byte? GeneraNuevaLinea { get; set; }

    /// <summary>
    /// Optional order position for listing reasons.
    /// </summary>
    public int? Orden { get; set; }
}
