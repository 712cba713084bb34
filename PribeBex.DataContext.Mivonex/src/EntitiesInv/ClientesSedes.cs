/*
 * Describes one site of a client, identified by a client code plus a site code, with its contact
 * details, zone, address text and a byte principal flag. It links back to Clientes, to an optional
 * structured address in ClientesSedesDirecciones, and to Puntos, Ventas and CompaniasSede rows
 * that refer to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class ClientesSedes
{
    public string IdCliente { get; set; } = null!;

    public string IdSede { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public byte Activo { get; set; }

    public string? PersonaContacto { get; set; }

    public string? Email { get; set; }

    public string? IdZona { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    /// <summary>
    /// This is a byte, not a bool, so any non-zero value is possible. Nothing in this type limits a
    /// client to a single principal site.
    /// </summary>
    public byte EsPrincipal { get; set; }

    public string? Referencia { get; set; }

    public virtual ClientesSedesDirecciones? ClientesSedesDirecciones { get; set; }

    /// <summary>
    /// There are two separate CompaniasSede collections, so CompaniasSede refers to this type
    /// through two different relationships. Use the one that matches the relationship you need.
    /// </summary>
    public virtual ICollection<CompaniasSede> CompaniasSedeClientesSedes { get; set; } = new List<CompaniasSede>();

    public virtual ICollection<CompaniasSede> CompaniasSedeClientesSedesNavigation { get; set; } = new List<CompaniasSede>();

    /// <summary>
    /// This is the required owning client; it starts as null! until it is assigned or loaded.
    /// </summary>
    public virtual Clientes IdClienteNavigation { get; set; } = null!;

    public virtual ICollection<Puntos> Puntos { get; set; } = new List<Puntos>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
