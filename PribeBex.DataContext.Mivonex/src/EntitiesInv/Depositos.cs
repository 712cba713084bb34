/*
 * A warehouse with byte switches for where it may be used, return and external-database settings,
 * authorization flags, an optional client, and the Cantidades and Ventas tied to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class Depositos
{
    public string IdDeposito { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// The Disponible switches are bytes, so they accept 0 to 255; nothing here limits them to 0
    /// and 1.
    /// </summary>
    public byte DisponiblePuntoDeVenta { get; set; }

    public byte DisponibleEntrada { get; set; }

    public byte DisponibleSalida { get; set; }

    public byte DisponibleAjuste { get; set; }

    public byte DisponibleTrasladoDesde { get; set; }

    public byte DisponibleTrasladoHasta { get; set; }

    public int Tipo { get; set; }

    public string IdDbexterna { get; set; } = null!;

    public string? DepositoExterno { get; set; }

    /// <summary>
    /// ParaDevolucion and DiasParaDevolucion are separate: a flag of 1 can stand with null days,
    /// and the class checks neither.
    /// </summary>
    public byte ParaDevolucion { get; set; }

    public int? DiasParaDevolucion { get; set; }

    public byte? HabilitadoRecibirAweb { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte EsDepositoMp { get; set; }

    public byte ExistenciaReal { get; set; }

    /// <summary>
    /// Inv is paired with the non-nullable InvNavigation, while InvExterna and IdDbexterna are
    /// plain text with no reference.
    /// </summary>
    public string Inv { get; set; } = null!;

    public string InvExterna { get; set; } = null!;

    public byte Sistema { get; set; }

    public DateTime FechaCreacion { get; set; }

    public byte DescontarMateriaPrima { get; set; }

    public int Orden { get; set; }

    /// <summary>
    /// Optional client id; IdClienteNavigation is also nullable.
    /// </summary>
    public string? IdCliente { get; set; }

    public bool RequiereAutorizacionTrasladoHasta { get; set; }

    public bool RequiereAutorizacionTrasladoDesde { get; set; }

    public bool RequiereAutorizacionVenta { get; set; }

    public bool EsParaActivosFijos { get; set; }

    public bool EsParaArticulosEnConsignacion { get; set; }

    public virtual ICollection<Cantidades> Cantidades { get; set; } = new List<Cantidades>();

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
