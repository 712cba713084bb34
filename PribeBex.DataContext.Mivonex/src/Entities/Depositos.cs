/*
 * Describes a stock location: byte switches for sale, entry, exit, adjustment and transfer use,
 * return settings, an optional external database link, creation data, and collections of
 * quantities, sales, users, groups and ambients.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Depositos
{
    public string IdDeposito { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// The six Disponible switches are independent bytes; nothing here stops a location being
    /// enabled for none or all of them.
    /// </summary>
    public byte DisponiblePuntoDeVenta { get; set; }

    public byte DisponibleEntrada { get; set; }

    public byte DisponibleSalida { get; set; }

    public byte DisponibleAjuste { get; set; }

    public byte DisponibleTrasladoDesde { get; set; }

    public byte DisponibleTrasladoHasta { get; set; }

    public int Tipo { get; set; }

    /// <summary>
    /// IdDbexterna is nullable but DepositoExterno is a required string, so a row without an
    /// external database still needs a DepositoExterno value.
    /// </summary>
    public string? IdDbexterna { get; set; }

    public string DepositoExterno { get; set; } = null!;

    public byte ParaDevolucion { get; set; }

    /// <summary>
    /// DiasParaDevolucion is nullable and separate from the ParaDevolucion byte, so either can be
    /// set without the other.
    /// </summary>
    public int? DiasParaDevolucion { get; set; }

    public byte? HabilitadoRecibirAweb { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte EsDepositoMp { get; set; }

    public byte ExistenciaReal { get; set; }

    public string? Inv { get; set; }

    public string? InvExterna { get; set; }

    public byte Sistema { get; set; }

    public DateTime FechaCreacion { get; set; }

    public byte DescontarMateriaPrima { get; set; }

    public int Orden { get; set; }

    public string? IdCliente { get; set; }

    public virtual ICollection<AmbientesDepositos> AmbientesDepositos { get; set; } = new List<AmbientesDepositos>();

    public virtual ICollection<Cantidades> Cantidades { get; set; } = new List<Cantidades>();

    public virtual ICollection<GruposDepositosDepositos> GruposDepositosDepositos { get; set; } = new List<GruposDepositosDepositos>();

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual Inventarios? InvNavigation { get; set; }

    public virtual ICollection<UsuariosDepositos> UsuariosDepositos { get; set; } = new List<UsuariosDepositos>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
