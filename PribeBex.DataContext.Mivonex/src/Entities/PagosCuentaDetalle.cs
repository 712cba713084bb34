/*
 * Breaks one account payment down by account movement. Each row holds the balance and amount to
 * pay, retention and tax withholding figures, late-interest data, the income tax withholding
 * concept and percentages, a discount, and optional collection-commission figures. A row can point
 * back to its PagosCuenta, to the MovimientoCuenta it settles and to a PagosComisiones record.
 * PagosImpuestos lists the tax payment rows linked to the line.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PagosCuentaDetalle
{
    public int IdPagosCuentaDetalle { get; set; }

    /// <summary>
    /// Both identifiers are nullable, so a detail row can exist without a parent payment or a
    /// settled movement, and the matching reference properties can then be null.
    /// </summary>
    public int? IdPagoCuenta { get; set; }

    public int? IdMovimientoCuenta { get; set; }

    public decimal? Saldo { get; set; }

    public decimal? MontoApagar { get; set; }

    public decimal? BaseRetencion { get; set; }

    public decimal? Retencion { get; set; }

    public decimal? BaseRetencionImpuesto { get; set; }

    public decimal? RetencionImpuesto { get; set; }

    public decimal? TotalPago { get; set; }

    public byte? Ultimo { get; set; }

    public decimal? Iva { get; set; }

    /// <summary>
    /// Si es 1 este pago aplica interés por mora
    /// </summary>
    public byte InteresMoraAplicado { get; set; }

    /// <summary>
    /// The late-interest percentage and amount are non-nullable and start at zero, so a row with
    /// InteresMoraAplicado at zero still carries zeros here.
    /// </summary>
    public decimal InteresMoraAplicadoPorcentaje { get; set; }

    public decimal InteresMoraAplicadoMonto { get; set; }

    public string? IdConceptoRetencionIsrl { get; set; }

    public decimal? PctRetencionIsrl { get; set; }

    public int? CodigoParaXml { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public int? IdComprobantesRetencionIslrcxP { get; set; }

    /// <summary>
    /// TipoXml is a non-nullable int, while CodigoParaXml is nullable.
    /// </summary>
    public int TipoXml { get; set; }

    public decimal? PctRetencionIsrlbase { get; set; }

    public decimal? RetencionIslrsustraendo { get; set; }

    public decimal Descuento { get; set; }

    public string? MotivoDescuento { get; set; }

    public int? CodigoMovimientoCuentaDesvinculado { get; set; }

    /// <summary>
    /// IdPagoComision and the four collection-commission fields are all nullable, so rows not tied
    /// to a commission can leave them null.
    /// </summary>
    public int? IdPagoComision { get; set; }

    public int? ComisionCobranzaOrigenBase { get; set; }

    public decimal? ComisionCobranzaBase { get; set; }

    public decimal? ComisionCobranzaPorcentaje { get; set; }

    public decimal? ComisionCobranzaMonto { get; set; }

    public virtual TablaRetenciones? IdConceptoRetencionIsrlNavigation { get; set; }

    public virtual MovimientoCuenta? IdMovimientoCuentaNavigation { get; set; }

    public virtual PagosComisiones? IdPagoComisionNavigation { get; set; }

    public virtual PagosCuenta? IdPagoCuentaNavigation { get; set; }

    public virtual ICollection<PagosImpuestos> PagosImpuestos { get; set; } = new List<PagosImpuestos>();
}
