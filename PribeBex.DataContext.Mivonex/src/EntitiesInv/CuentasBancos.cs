/*
 * A company bank account with byte switches, a stored balance, a currency, and the Cajas,
 * movements, notified payments and payment points linked to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class CuentasBancos
{
    public string IdBanco { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public byte RecibeDesdeCaja { get; set; }

    public byte Sistema { get; set; }

    /// <summary>
    /// The byte switches accept 0 to 255; the class does not limit them to two values.
    /// </summary>
    public byte Activo { get; set; }

    public byte Dvo { get; set; }

    public byte Dpv { get; set; }

    public byte Dcc { get; set; }

    public byte Dcp { get; set; }

    public string IdCb { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Saldo is stored, not summed from MovimientoBancos, so it changes only when code assigns it.
    /// </summary>
    public decimal Saldo { get; set; }

    public bool DisponibleTodasLasEmpresas { get; set; }

    public string Moneda { get; set; } = null!;

    /// <summary>
    /// Byte, so order values above 255 do not fit.
    /// </summary>
    public byte Orden { get; set; }

    public virtual ICollection<Cajas> Cajas { get; set; } = new List<Cajas>();

    public virtual ICollection<MovimientoBancos> MovimientoBancos { get; set; } = new List<MovimientoBancos>();

    public virtual Monedas MonedaNavigation { get; set; } = null!;

    public virtual ICollection<PagosNotificados> PagosNotificados { get; set; } = new List<PagosNotificados>();

    public virtual ICollection<PuntosDePago> PuntosDePago { get; set; } = new List<PuntosDePago>();
}
