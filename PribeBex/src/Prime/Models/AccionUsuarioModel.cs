namespace PribeBex.Prime.Models;

/// <summary>
/// Una acción registrada sobre un documento: quién (Por) y cuándo (Fecha).
/// </summary>
public class AccionUsuarioModel
{
    public AccionUsuarioModel()
    {
    }

    public AccionUsuarioModel(DateTime? fecha, string? codigoUsuario, string? nombreUsuario = null)
    {
        Fecha = fecha;
        // Sin fecha, la acción no ha ocurrido (una venta sin anular, un pedido web sin finalizar).
        Activo = fecha.HasValue;
        Por = new ModelBaseNombre { Id = codigoUsuario, Nombre = nombreUsuario };
    }

    /// <summary>
    /// La acción está vigente (por ejemplo, un renglón anulado).
    /// </summary>
    public bool Activo { get; set; } = true;

    public ModelBaseNombre? Por { get; set; }

    public DateTime? Fecha { get; set; }

    public string? Comentarios { get; set; }

    public override string ToString() => $"{Por} {Fecha:g}".Trim();
}
