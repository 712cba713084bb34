/*
 * Carries a lease pre-billing record as plain properties: identifiers for its cycle and contract,
 * lease, expense, tax and commission totals, Islr withholding figures, and references to related
 * objects. No logic lives here, and every total is stored as the caller sets it. Changing one
 * amount does not update TotalRenglones, TotalImpuesto or any other sum.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaPreFacturacionArrendamiento
{
    public int IdPreFacturacion { get; set; }

    public int IdCicloFacturacion { get; set; }

    public int IdContrato { get; set; }

    public decimal TotalMontoArrendamiento { get; set; }

    public int NumeroGastosVariables { get; set; }

    public decimal TotalGastosVariables { get; set; }

    public decimal NumeroGastosFijos { get; set; }

    public decimal TotalGastosFijos { get; set; }

    public int TotalRenglones { get; set; }

    public decimal TotalImpuesto { get; set; }

    /// <summary>
    /// Valido is a plain bool, while ValidoPor and ValidoFecha are nullable. A record can therefore
    /// report Valido false with both left null, and nothing here keeps the three in step.
    /// </summary>
    public bool Valido { get; set; }

    public string? ValidoPor { get; set; }

    public DateTime? ValidoFecha { get; set; }

    /// <summary>
    /// CreadoPor and the other strings marked null! are declared non-nullable but start as null on
    /// a new instance. They must be assigned before code relies on the non-null type.
    /// </summary>
    public string CreadoPor { get; set; } = null!;

    public DateTime CreadoFecha { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal TotalComisionesGeneradas { get; set; }

    public decimal TotalFacturadoExtra { get; set; }

    public int CuotaTipoPago { get; set; }

    public int CuotaTermino { get; set; }

    public int CuotaPeriodo { get; set; }

    public int MontoArrendamientoIvaclase { get; set; }

    public decimal MontoArrendamientoIvaalicuota { get; set; }

    public bool MontoArrendamientoIvaexento { get; set; }

    /// <summary>
    /// There are two optional sale links. CodigoVentaInquilino and CodigoVentaInquilino2 are
    /// nullable ints, each with its own Ventas reference further down, so either one may be set
    /// without the other.
    /// </summary>
    public int? CodigoVentaInquilino { get; set; }

    public decimal AlicuotaComision { get; set; }

    public decimal MontoComision { get; set; }

    public string FacturarInquilino { get; set; } = null!;

    public string FacturarPropietario { get; set; } = null!;

    public int? CodigoVentaInquilino2 { get; set; }

    public string? IslrArrIdRetencion { get; set; }

    public int? IslrArrPersoneriaBeneficiario { get; set; }

    public int? IslrArrDomicilioBeneficiario { get; set; }

    public decimal IslrArrRetencionBase { get; set; }

    public decimal IslrArrRetencionSustraendo { get; set; }

    public decimal IslrArrRetencionPorcentajeBase { get; set; }

    public decimal IslrArrRetencionTasa { get; set; }

    public decimal IslrArrRetencionRetencion { get; set; }

    public int IslrArrRetencionTipoXml { get; set; }

    public int? IslrArrRetencionCodigoXml { get; set; }

    public virtual Ventas? CodigoVentaInquilino2Navigation { get; set; }

    public virtual Ventas? CodigoVentaInquilinoNavigation { get; set; }

    /// <summary>
    /// Starts as an empty list on construction, so code can add detail lines without a null check.
    /// </summary>
    public virtual ICollection<GaaPreFacturacionArrendamientoDetalles> GaaPreFacturacionArrendamientoDetalles { get; set; } = new List<GaaPreFacturacionArrendamientoDetalles>();

    public virtual GaaContratosPeriodos CuotaPeriodoNavigation { get; set; } = null!;

    public virtual GaaCiclosFacturacion IdCicloFacturacionNavigation { get; set; } = null!;

    public virtual GaaContratos IdContratoNavigation { get; set; } = null!;

    public virtual TablaRetencionesDetalle? TablaRetencionesDetalle { get; set; }
}
