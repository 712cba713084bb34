/*
 * Defines an administration mandate between a company and an owner. It holds an active flag, a
 * start date, a length in months, a global commission percentage and withholding settings, plus
 * its contract links and beneficiaries.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaMandatosAdministracion
{
    public string IdMandato { get; set; }

    public string IdCompania { get; set; }

    public string IdPropietario { get; set; }

    public bool Activo { get; set; }

    public DateTime FechaInicio { get; set; }

    /// <summary>
    /// No end date is stored, so it comes from FechaInicio plus this many months. For example, 12
    /// means one year after the start.
    /// </summary>
    public int DuracionMeses { get; set; }

    public decimal PorcentajeComisionGlobal { get; set; }

    public string IdRetencion { get; set; }

    public int? PersoneriaRetencion { get; set; }

    public int? DomicilioRetencion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Companias IdCompaniaNavigation { get; set; }

    public virtual Clientes IdPropietarioNavigation { get; set; }

    public virtual TablaRetencionesDetalle TablaRetencionesDetalle { get; set; }

    public virtual ICollection<GaaContratosClientes> GaaContratosClientes { get; set; } = new List<GaaContratosClientes>();

    /// <summary>
    /// Each beneficiary carries its own Porcentaje alongside the mandate's
    /// PorcentajeComisionGlobal.
    /// </summary>
    public virtual ICollection<GaaMandatosAdministracionBeneficiarios> GaaMandatosAdministracionBeneficiarios { get; set; } = new List<GaaMandatosAdministracionBeneficiarios>();
}
