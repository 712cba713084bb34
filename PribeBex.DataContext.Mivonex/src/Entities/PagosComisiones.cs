/*
 * Holds one commission payment made to a staff member of a company. It carries the amount, origin
 * code, foreign and transaction currencies, exchange rate and audit fields. Reference properties
 * lead to the staff record, the company site and both currencies. Collections gather the account
 * movements, payment details, service order lines and bonuses linked to the payment. The class is
 * partial, so other declarations can add members to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PagosComisiones
{
    public int IdPagoComision { get; set; }

    /// <summary>
    /// Initializing with null! only silences the nullable warning, so a new instance still holds
    /// null here until a value is assigned. The same applies to every other null! property in this
    /// class.
    /// </summary>
    public string IdCompania { get; set; } = null!;

    public string IdPersonal { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// 1: Comisiones de Cobranzas
    /// 2: Pago en comisiones de Cobranzas
    /// 3: Comisiones por venta
    /// </summary>
    public int Origen { get; set; }

    /// <summary>
    /// Monto is a non-nullable decimal, so it starts at zero on a new instance.
    /// </summary>
    public decimal Monto { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdSedeCompania { get; set; }

    public bool AplicaPago { get; set; }

    public string? CreadoPor { get; set; }

    public string MonedaExtranjera { get; set; } = null!;

    /// <summary>
    /// The rate is nullable, unlike the two currency codes, so a row can name a foreign currency
    /// without carrying a rate for it.
    /// </summary>
    public decimal? TasaCambioMonedaExtranjera { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    /// <summary>
    /// Each collection starts as an empty list, so walking it on a new instance finds zero items
    /// instead of null.
    /// </summary>
    public virtual ICollection<BonificacionesPersonal> BonificacionesPersonal { get; set; } = new List<BonificacionesPersonal>();

    public virtual CompaniasSede? CompaniasSede { get; set; }

    public virtual Personal IdPersonalNavigation { get; set; } = null!;

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<OrdenServiciosDetallePersonal> OrdenServiciosDetallePersonal { get; set; } = new List<OrdenServiciosDetallePersonal>();

    public virtual ICollection<PagosCuentaDetalle> PagosCuentaDetalle { get; set; } = new List<PagosCuentaDetalle>();

    public virtual Monedas MonedaExtranjeraNavigation { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;
}
