/*
 * A transaction response keyed by a string id. Every other field is nullable, including the
 * result, the numeric and string codes, the delivery flag, the date and the retry count.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcRespuestaTransaccion
{
    public string IdRespuesta { get; set; } = null!;
    public string? Tipo { get; set; }
    public byte? Resultado { get; set; }
    public int? CodigoLargo { get; set; }
    public string? CodigoString { get; set; }
    public byte? Entregado { get; set; }
    public DateTime? Fecha { get; set; }
    public int? Reintentos { get; set; }
}
