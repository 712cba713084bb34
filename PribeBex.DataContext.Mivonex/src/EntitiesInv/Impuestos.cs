/*
 * Describes one tax: code, abbreviation, rate, flags, class, rebate settings and
 * additional-breakdown settings. It lists the purchase, inventory-movement and sale tax rows that
 * refer to it.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class Impuestos
{
    public string IdImpuesto { get; set; }

    public string Siglas { get; set; }

    /// <summary>
    /// Alicuota is nullable, so code reading the rate has to handle a missing value.
    /// </summary>
    public decimal? Alicuota { get; set; }

    /// <summary>
    /// Activo and Visible are nullable bytes, so each has an unset state besides its numeric
    /// values.
    /// </summary>
    public byte? Activo { get; set; }

    public byte? Visible { get; set; }

    public string Clase { get; set; }

    public int? IndiceClase { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal DesglosarAdicional { get; set; }

    public string DenominacionDesgloseAdicional { get; set; }

    public bool EsRebaja { get; set; }

    public int RebajaClaseBase { get; set; }

    public int? RebajaBaseLegal { get; set; }

    public string CodigoImpuesto { get; set; }

    public int TipoAlicuota { get; set; }

    public virtual ICollection<ComprasImpuestos> ComprasImpuestos { get; set; } = new List<ComprasImpuestos>();

    public virtual ICollection<MovimientoInventarioImpuestosA> MovimientoInventarioImpuestosA { get; set; } = new List<MovimientoInventarioImpuestosA>();

    public virtual ICollection<VentasImpuestos> VentasImpuestos { get; set; } = new List<VentasImpuestos>();
}
