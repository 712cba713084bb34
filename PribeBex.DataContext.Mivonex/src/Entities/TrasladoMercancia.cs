/*
 * A goods transfer header that holds status bytes, annulment and validation details, and its
 * company, site and inventory links. The status bytes cover movement done, annulled, draft,
 * delivered, lines archived, deferred and entry order created. Receipts, issues,
 * MovimientoInventarioA rows and sales can all reference the transfer.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TrasladoMercancia
{
    public int IdTraslado { get; set; }

    public string Observaciones { get; set; }

    public DateTime? FechaCreacion { get; set; }

    public string IdUsuario { get; set; }

    public byte MovimientoRealizado { get; set; }

    /// <summary>
    /// Anulado, MovimientoRealizado, Diferido and OrdenDeEntradaCreada are non-nullable bytes,
    /// while Borrador, Entregado and RenglonesArchivados are nullable, so those three can be unset.
    /// </summary>
    public byte Anulado { get; set; }

    public string AnuladoPor { get; set; }

    public DateTime? FechaValidacion { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public byte? Borrador { get; set; }

    public string IdCompania { get; set; }

    public string Categoria { get; set; }

    public string Dbdestino { get; set; }

    public string Estacion { get; set; }

    public byte? Entregado { get; set; }

    public byte? RenglonesArchivados { get; set; }

    public string Optimizacion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int? DesdeVentanaSerial { get; set; }

    /// <summary>
    /// Inv is the inventory identifier that InvNavigation resolves to an Inventarios row.
    /// </summary>
    public string Inv { get; set; }

    public string IdSedeCompania { get; set; }

    public int? IdLoteTransporte { get; set; }

    public byte Diferido { get; set; }

    public byte OrdenDeEntradaCreada { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }

    public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; } = new List<IngresoMercancia>();

    public virtual Inventarios InvNavigation { get; set; }

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
