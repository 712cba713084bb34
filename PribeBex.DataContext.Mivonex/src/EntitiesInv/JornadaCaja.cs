/*
 * Mutable record with no behavior in which every column except IdJornada and MonedaTransaccion is
 * nullable, so unset values read as null rather than defaults; its MovimientoCaja collection is
 * the inverse of MovimientoCaja.IdJornadaNavigation and starts empty.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;
using System.Collections.Generic;

public class JornadaCaja
{
    public int IdJornada { get; set; }

    public DateTime? FechaApertura { get; set; }

    public DateTime? FechaCierre { get; set; }

    public string? CierreRealizadoPor { get; set; }

    public int? NumeroMovimientos { get; set; }

    public decimal? SaldoAnterior { get; set; }

    public string? IdCaja { get; set; }

    public string? IdCompania { get; set; }

    public string? IdSedeCompania { get; set; }

    public int? IdLoteTransporte { get; set; }

    public int? TotalVentas { get; set; }

    public int? TotalCompras { get; set; }

    public int? TotalMc { get; set; }

    public string? NombreCajero { get; set; }
    /// <summary>
    /// Non-nullable string set through the null-forgiving initializer, so it is null until
    /// assigned; it pairs with MonedaTransaccionNavigation.
    /// </summary>
    public string MonedaTransaccion { get; set; } = null!;

    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;
}
