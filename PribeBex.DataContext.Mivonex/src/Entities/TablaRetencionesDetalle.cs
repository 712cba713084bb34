/*
 * Detail of a withholding for one combination of integer beneficiary codes, with an optional base
 * and percentage and two XML-named integers. It may point to a rate schedule through IdTarifa.
 * Purchases, sales, payment points, the Gaa mandate rows and the Gaa pre-billing rows can all
 * reference it.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaRetencionesDetalle
{
    public string IdRetencion { get; set; }

    public int PersoneriaBeneficiario { get; set; }

    public int DomicilioBeneficiario { get; set; }

    /// <summary>
    /// BaseRetencion and PorcentajeRetencion are nullable, so a detail can leave either unset;
    /// EsPorcentajeVariable is a separate byte flag.
    /// </summary>
    public decimal? BaseRetencion { get; set; }

    public decimal? PorcentajeRetencion { get; set; }

    public int CodigoParaXml { get; set; }

    public string IdTarifa { get; set; }

    public byte EsPorcentajeVariable { get; set; }

    public int TipoXml { get; set; }

    public virtual ICollection<Compras> Compras { get; set; } = new List<Compras>();

    public virtual ICollection<GaaMandatosAdministracion> GaaMandatosAdministracion { get; set; } = new List<GaaMandatosAdministracion>();

    public virtual ICollection<GaaPreFacturacionArrendamiento> GaaPreFacturacionArrendamiento { get; set; } = new List<GaaPreFacturacionArrendamiento>();

    public virtual TablaRetenciones IdRetencionNavigation { get; set; }

    public virtual TablaRetencionesDetalleTarifas IdTarifaNavigation { get; set; }

    public virtual ICollection<PuntosDePago> PuntosDePago { get; set; } = new List<PuntosDePago>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
