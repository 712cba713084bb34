/*
 * Names a payment tax for one country, given by IdPais and its DireccionesPaises reference, and
 * holds the rate rows defined for it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ImpuestosPagos
{
    public string IdImpuestoPago { get; set; } = null!;

    public string IdPais { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string Siglas { get; set; } = null!;

    public virtual DireccionesPaises IdPaisNavigation { get; set; } = null!;

    public virtual ICollection<ImpuestosPagosTarifas> ImpuestosPagosTarifas { get; set; } = new List<ImpuestosPagosTarifas>();
}
