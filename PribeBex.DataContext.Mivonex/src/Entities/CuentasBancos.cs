/*
 * Describes a bank account held by a company, with a decimal balance, byte settings, an optional
 * currency and collections of related cash registers, movements, payment points and payment forms.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CuentasBancos
{
    public string IdBanco { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// These fields are bytes, not bools, so any value from 0 to 255 can be stored; nothing in the
    /// class limits them to 0 and 1.
    /// </summary>
    public byte RecibeDesdeCaja { get; set; }

    public byte Sistema { get; set; }

    public byte Activo { get; set; }

    public byte Dvo { get; set; }

    public byte Dpv { get; set; }

    public byte Dcc { get; set; }

    public byte Dcp { get; set; }

    public string IdCb { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal Saldo { get; set; }

    public bool DisponibleTodasLasEmpresas { get; set; }

    public string? Moneda { get; set; }

    public virtual ICollection<Cajas> Cajas { get; set; } = new List<Cajas>();

    public virtual ICollection<MovimientoBancos> MovimientoBancos { get; set; } = new List<MovimientoBancos>();

    public virtual Monedas? MonedaNavigation { get; set; }

    public virtual ICollection<PosVirtualPuntoDePago> PosVirtualPuntoDePago { get; set; } = new List<PosVirtualPuntoDePago>();

    public virtual ICollection<PuntosDePago> PuntosDePago { get; set; } = new List<PuntosDePago>();

    /// <summary>
    /// Despite its Id prefix this is a collection of FormasDePago objects, not a key value; it
    /// starts as an empty list.
    /// </summary>
    public virtual ICollection<FormasDePago> IdFormaDePago { get; set; } = new List<FormasDePago>();
}
