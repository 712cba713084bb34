/*
 * One bonus for a staff member of a company, with type, details, quantity, amount and currency;
 * IdPagoComision links it to a commission payment once there is one.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class BonificacionesPersonal
{
    public int Id { get; set; }

    public string IdCompania { get; set; } = null!;

    public string IdPersonal { get; set; } = null!;

    public string Detalles { get; set; } = null!;

    public string TipoBonificacion { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public decimal Monto { get; set; }

    /// <summary>
    /// Nullable, so a bonus not yet tied to a PagosComisiones record has a null
    /// IdPagoComisionNavigation.
    /// </summary>
    public int? IdPagoComision { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Cant and Monto are stored separately; nothing here derives one from the other.
    /// </summary>
    public decimal Cant { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    public virtual PagosComisiones? IdPagoComisionNavigation { get; set; }

    public virtual Personal IdPersonalNavigation { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    public virtual TipoBonificacionPersonal TipoBonificacionNavigation { get; set; } = null!;
}
