/*
 * Holds one company record: tax ID, address, phones and trade name as required strings, plus the
 * country, currency, chart of accounts, withholding settings and an optional supplier link. The
 * country, currency and supplier codes each have a matching navigation property, and the
 * responsibilities and sites are child collections that start empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class Companias
{
    public string IdCompania { get; set; } = null!;

    public string Rif { get; set; } = null!;

    public string Direccion { get; set; } = null!;

    public string Telefonos { get; set; } = null!;

    public string NombreComercial { get; set; } = null!;

    public byte? CuentaCreada { get; set; }

    public byte? Activo { get; set; }

    public string? PlanDeCuentas { get; set; }

    public string? IdPais { get; set; }

    public string? IdMoneda { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// This bool switch is paired with an optional start date, so the switch can be on while the
    /// date is still null.
    /// </summary>
    public bool RetieneIvaaproveedores { get; set; }

    public DateTime? RetieneIvaaproveedoresDesde { get; set; }

    /// <summary>
    /// These are ints here, while Clientes stores PersoneriaCliente as a byte, so moving values
    /// between the two types needs a cast.
    /// </summary>
    public int Personeria { get; set; }

    public int Residencia { get; set; }

    public string? RetencionIslraclientesJuridicos { get; set; }

    public string? Descripcion { get; set; }

    /// <summary>
    /// This is a non-nullable decimal, so it defaults to 0 rather than null.
    /// </summary>
    public decimal ClientesRetieneIvapct { get; set; }

    public string? Email { get; set; }

    public string? IdProveedor { get; set; }

    public virtual ICollection<CompaniasResponsabilidades> CompaniasResponsabilidades { get; set; } = new List<CompaniasResponsabilidades>();

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();

    public virtual Monedas? IdMonedaNavigation { get; set; }

    public virtual DireccionesPaises? IdPaisNavigation { get; set; }

    public virtual Proveedores? IdProveedorNavigation { get; set; }
}
