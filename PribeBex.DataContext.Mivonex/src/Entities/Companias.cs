/*
 * A company record with tax id, contact data, country, currency, and VAT-retention and income-tax
 * settings. It is the parent of many collections: accounting entries, client links, sites,
 * appointments, treatment plans, contracts, payroll definitions, price lists and accounting
 * periods. The collections start as empty lists so code can add children without null checks. The
 * country and currency navigations are optional, matching their nullable ids.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Companias
{
    public string IdCompania { get; set; } = null!;

    public string? Rif { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    /// <summary>
    /// NombreComercial and Email are the only non-nullable strings besides the id; both are
    /// initialized with null! and hold null until set.
    /// </summary>
    public string NombreComercial { get; set; } = null!;

    public byte? CuentaCreada { get; set; }

    /// <summary>
    /// Nullable byte, so inactive, active and unknown are all representable.
    /// </summary>
    public byte? Activo { get; set; }

    public string? PlanDeCuentas { get; set; }

    public string? IdPais { get; set; }

    public string? IdMoneda { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// The retention flag and its start date are independent. The date is nullable and is not
    /// required when the flag is true.
    /// </summary>
    public bool RetieneIvaaproveedores { get; set; }

    public DateTime? RetieneIvaaproveedoresDesde { get; set; }

    /// <summary>
    /// Personeria and Residencia are plain ints whose allowed values are not defined in this class.
    /// </summary>
    public int Personeria { get; set; }

    public int Residencia { get; set; }

    public string? RetencionIslraclientesJuridicos { get; set; }

    public string? Descripcion { get; set; }

    /// <summary>
    /// A decimal percentage for client VAT retention; the class does not enforce a range such as
    /// 0–100.
    /// </summary>
    public decimal ClientesRetieneIvapct { get; set; }

    public string Email { get; set; } = null!;

    public virtual ICollection<AsientosContables> AsientosContables { get; set; } = new List<AsientosContables>();

    public virtual ICollection<AtencionClientePaciente> AtencionClientePaciente { get; set; } = new List<AtencionClientePaciente>();

    public virtual ICollection<BonificacionesPersonal> BonificacionesPersonal { get; set; } = new List<BonificacionesPersonal>();

    public virtual ICollection<ClientesCompanias> ClientesCompanias { get; set; } = new List<ClientesCompanias>();

    public virtual ICollection<CompaniasResponsabilidades> CompaniasResponsabilidades { get; set; } = new List<CompaniasResponsabilidades>();

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();

    public virtual ICollection<DeclaracionIva> DeclaracionIva { get; set; } = new List<DeclaracionIva>();

    public virtual ICollection<ErnCitas> ErnCitas { get; set; } = new List<ErnCitas>();

    public virtual ICollection<ErnPlanesDeTratamiento> ErnPlanesDeTratamiento { get; set; } = new List<ErnPlanesDeTratamiento>();

    public virtual ICollection<GaaCiclosFacturacion> GaaCiclosFacturacion { get; set; } = new List<GaaCiclosFacturacion>();

    public virtual ICollection<GaaContratos> GaaContratos { get; set; } = new List<GaaContratos>();

    public virtual ICollection<GaaMandatosAdministracion> GaaMandatosAdministracion { get; set; } = new List<GaaMandatosAdministracion>();

    /// <summary>
    /// Optional currency and country, matching the nullable IdMoneda and IdPais.
    /// </summary>
    public virtual Monedas? IdMonedaNavigation { get; set; }

    public virtual DireccionesPaises? IdPaisNavigation { get; set; }

    public virtual ICollection<ListaDePreciosClientes> ListaDePreciosClientes { get; set; } = new List<ListaDePreciosClientes>();

    public virtual ICollection<NbeDefinicionesNomina> NbeDefinicionesNomina { get; set; } = new List<NbeDefinicionesNomina>();

    public virtual ICollection<PagoInsumosServicios> PagoInsumosServicios { get; set; } = new List<PagoInsumosServicios>();

    public virtual ICollection<PeriodosContables> PeriodosContables { get; set; } = new List<PeriodosContables>();
}
