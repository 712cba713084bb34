/*
 * A client's site (branch). It holds contact details, zone, active and main-site flags, and an
 * optional detailed address record. It also exposes the collections of shopping-cart orders, cart
 * users, company sites, stays, points and sales that hang off that site. The collections start as
 * empty lists so callers can add items without first checking for null.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesSedes
{
    public string IdCliente { get; set; } = null!;

    public string IdSede { get; set; } = null!;

    public string? Descripcion { get; set; }

    /// <summary>
    /// Activo and EsPrincipal are stored as bytes rather than bools, so any value from 0 to 255 is
    /// representable. Comparisons should not assume that only 0 and 1 occur.
    /// </summary>
    public byte Activo { get; set; }

    public string? PersonaContacto { get; set; }

    public string? Email { get; set; }

    public string? IdZona { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public byte EsPrincipal { get; set; }

    public string? Referencia { get; set; }

    /// <summary>
    /// Two collections of the same AwebCarritoPedidos type represent two separate relationships. An
    /// order added to one does not appear in the other.
    /// </summary>
    public virtual ICollection<AwebCarritoPedidos> AwebCarritoPedidosClientesSedes { get; set; } = new List<AwebCarritoPedidos>();

    public virtual ICollection<AwebCarritoPedidos> AwebCarritoPedidosClientesSedesNavigation { get; set; } = new List<AwebCarritoPedidos>();

    /// <summary>
    /// Same split as the order collections: two distinct relationships to
    /// AwebCarritoSedesUsuariosDnn.
    /// </summary>
    public virtual ICollection<AwebCarritoSedesUsuariosDnn> AwebCarritoSedesUsuariosDnnClientesSedes { get; set; } = new List<AwebCarritoSedesUsuariosDnn>();

    public virtual ICollection<AwebCarritoSedesUsuariosDnn> AwebCarritoSedesUsuariosDnnClientesSedesNavigation { get; set; } = new List<AwebCarritoSedesUsuariosDnn>();

    /// <summary>
    /// At most one detailed address record per site; null when none is attached.
    /// </summary>
    public virtual ClientesSedesDirecciones? ClientesSedesDirecciones { get; set; }

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();

    public virtual ICollection<Dbexterna> Dbexterna { get; set; } = new List<Dbexterna>();

    public virtual ICollection<GaaEstadias> GaaEstadias { get; set; } = new List<GaaEstadias>();

    /// <summary>
    /// Required owning client; null until assigned or loaded.
    /// </summary>
    public virtual Clientes IdClienteNavigation { get; set; } = null!;

    /// <summary>
    /// Optional zone, matching the nullable IdZona.
    /// </summary>
    public virtual Zonas? IdZonaNavigation { get; set; }

    public virtual ICollection<Puntos> Puntos { get; set; } = new List<Puntos>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
