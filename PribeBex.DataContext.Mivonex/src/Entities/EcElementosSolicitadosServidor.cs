/*
 * Per IdPunto, records a requested element by table code and key string, with an optional date and
 * an optional attempt count.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcElementosSolicitadosServidor
{
    public string IdPunto { get; set; } = null!;

    public int CodigoTabla { get; set; }

    public string CampoClaveCadena { get; set; } = null!;

    public DateTime? Fecha { get; set; }

    public int? Intentos { get; set; }
}
