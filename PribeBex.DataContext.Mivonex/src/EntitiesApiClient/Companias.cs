/*
 * Holds one Companias row as plain data with no behavior. It links to a single Monedas through
 * IdMonedaNavigation and to many CompaniasSede rows, and each of those rows points back through
 * its own IdCompaniaNavigation. The class is partial, so other declarations can add members.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesApiClient;

public partial class Companias
{
    /// <summary>
    /// The type is non-nullable, but the initializer is null!, so a new instance holds null here
    /// until a caller assigns it.
    /// </summary>
    public string IdCompania { get; set; } = null!;

    public string? Rif { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public string? NombreComercial { get; set; }

    /// <summary>
    /// This flag is a nullable byte rather than a bool, so it can be null, zero or any other byte
    /// value.
    /// </summary>
    public byte? CuentaCreada { get; set; }

    public byte? Activo { get; set; }

    public string? PlanDeCuentas { get; set; }

    public string? IdPais { get; set; }

    public string? IdMoneda { get; set; }

    public byte[] Rwvs { get; set; } = null!;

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

    public virtual Monedas? IdMonedaNavigation { get; set; }

    /// <summary>
    /// Starts as an empty list, so a new instance can be enumerated without a null check.
    /// </summary>
    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();
}
