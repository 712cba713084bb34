/*
 * Records a requested element by CodigoInfo, a CodigoTabla table code and the key string
 * CampoClaveCadena12, with an optional date.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcElementosSolicitados
{
    public int CodigoInfo { get; set; }

    /// <summary>
    /// EcPedidos
    /// </summary>
    public int CodigoTabla { get; set; }

    public string CampoClaveCadena12 { get; set; } = null!;

    public DateTime? Fecha { get; set; }
}
