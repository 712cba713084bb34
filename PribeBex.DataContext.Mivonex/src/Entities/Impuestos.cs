/*
 * Defines a tax with its abbreviation, optional rate and flags, class, rebate settings and code.
 * It lists the purchase, account movement, inventory movement and sale tax rows that refer to it.
 * It holds data only, and no tax is computed here.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class Impuestos
{
    public string IdImpuesto { get; set; } = null!;

    public string Siglas { get; set; } = null!;

    /// <summary>
    /// Alicuota, Activo and Visible are nullable, so code reading them must handle null separately
    /// from zero.
    /// </summary>
    public decimal? Alicuota { get; set; }

    public byte? Activo { get; set; }

    public byte? Visible { get; set; }

    public string Clase { get; set; } = null!;

    public int? IndiceClase { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal DesglosarAdicional { get; set; }

    public string? DenominacionDesgloseAdicional { get; set; }

    /// <summary>
    /// EsRebaja is a bool, while RebajaClaseBase is a required int and RebajaBaseLegal is optional.
    /// </summary>
    public bool EsRebaja { get; set; }

    public int RebajaClaseBase { get; set; }

    public int? RebajaBaseLegal { get; set; }

    public string? CodigoImpuesto { get; set; }

    public int TipoAlicuota { get; set; }

    public virtual ICollection<ComprasImpuestos> ComprasImpuestos { get; set; } = new List<ComprasImpuestos>();

    public virtual ICollection<MovimientoCuentaImpuestos> MovimientoCuentaImpuestos { get; set; } = new List<MovimientoCuentaImpuestos>();

    public virtual ICollection<MovimientoInventarioImpuestosA> MovimientoInventarioImpuestosA { get; set; } = new List<MovimientoInventarioImpuestosA>();

    public virtual ICollection<VentasImpuestos> VentasImpuestos { get; set; } = new List<VentasImpuestos>();
}
