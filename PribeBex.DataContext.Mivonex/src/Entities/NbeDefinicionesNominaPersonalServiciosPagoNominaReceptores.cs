/*
 * Holds an employee's receiving account for one payroll payment service: an active flag, the
 * account number and type, the RifCuenta string and the beneficiary. It also holds the electronic
 * payment detail rows that used the account.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPersonal { get; set; }

    public string IdServicioPagoNomina { get; set; }

    /// <summary>
    /// Activo reads false until set. The account fields are plain strings with no format check
    /// here.
    /// </summary>
    public bool Activo { get; set; }

    public string NumeroCuentaReceptora { get; set; }

    public string TipoCuenta { get; set; }

    public string RifCuenta { get; set; }

    public string BeneficiarioCuenta { get; set; }

    public int IdContratacion { get; set; }

    /// <summary>
    /// Set apart from IdServicioPagoNomina, so code that changes the service must update both.
    /// </summary>
    public virtual NbeServiciosPagoNomina IdServicioPagoNominaNavigation { get; set; }

    public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }

    public virtual ICollection<NbeNominasPagosElectronicosDetalle> NbeNominasPagosElectronicosDetalle { get; set; } = new List<NbeNominasPagosElectronicosDetalle>();
}
