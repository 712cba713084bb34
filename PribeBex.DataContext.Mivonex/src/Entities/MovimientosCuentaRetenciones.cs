/*
 * Plain data record that links an account movement to a retention payment. The ids and the
 * navigation references have separate setters, so nothing here keeps them matching.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientosCuentaRetenciones
{
    public int IdMovimientoCuenta { get; set; }

    public int IdPagoRetencion { get; set; }

    /// <summary>
    /// Nullable, so a record can exist without this id. The other two ids are plain ints that read
    /// 0 until set.
    /// </summary>
    public int? IdPagoCuentaHistorico { get; set; }

    public DateTime FechaOperacion { get; set; }

    public string RealizadoPor { get; set; }

    public virtual MovimientoCuenta IdMovimientoCuentaNavigation { get; set; }

    public virtual PagosCuentaRetenciones IdPagoRetencionNavigation { get; set; }
}
