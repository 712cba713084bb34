/*
 * Holds one company: tax id, address, country, currency and withholding settings. It links to its
 * branches (CompaniasSede), responsibility rows, currency (Monedas) and provider (Proveedores).
 * Both collections start as empty lists. Both single links are nullable and stay null until set.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Companias
{
    public string IdCompania { get; set; } = null!;

    public string? Rif { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public string? NombreComercial { get; set; }

    public byte? CuentaCreada { get; set; }

    /// <summary>
    /// A nullable byte, unlike the non-nullable byte Clientes.Activo.
    /// </summary>
    public byte? Activo { get; set; }

    public string? PlanDeCuentas { get; set; }

    public string? IdPais { get; set; }

    /// <summary>
    /// The currency id paired with IdMonedaNavigation. Both are nullable.
    /// </summary>
    public string? IdMoneda { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public bool RetieneIvaaproveedores { get; set; }

    public DateTime? RetieneIvaaproveedoresDesde { get; set; }

    public int Personeria { get; set; }

    public int Residencia { get; set; }

    public string? RetencionIslraclientesJuridicos { get; set; }

    public string? Descripcion { get; set; }

    public decimal ClientesRetieneIvapct { get; set; }

    public string? Email { get; set; }

    /// <summary>
    /// The provider id paired with IdProveedorNavigation. A company can exist without one.
    /// </summary>
    public string? IdProveedor { get; set; }

    public virtual ICollection<CompaniasResponsabilidades> CompaniasResponsabilidades { get; set; } = new List<CompaniasResponsabilidades>();

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();

    public virtual Monedas? IdMonedaNavigation { get; set; }

    public virtual Proveedores? IdProveedorNavigation { get; set; }
}
