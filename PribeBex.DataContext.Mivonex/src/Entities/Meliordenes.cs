/*
 * Records one order captured under a TokenMl: capturer, dates, Monto, main item and buyer details.
 * It also tracks follow-up steps, namely contact info sent, the client's reply, an email request
 * and a payment reference. Optional ids link the order to a Ventas row, a Clientes row and an
 * ItemsUnidadesInvCapas entry, and each of these has a nullable navigation.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Meliordenes
{
    /// <summary>
    /// IdOrden is a long, wider than the int IdCompradorMl below and the int IdOrden of
    /// MldatosOrdenComprador.
    /// </summary>
    public long IdOrden { get; set; }

    public string TokenMl { get; set; } = null!;

    public string CapturadaPor { get; set; } = null!;

    public DateTime FechaCaptura { get; set; }

    public DateTime FechaCreacion { get; set; }

    public decimal Monto { get; set; }

    public string IdItemPrincipal { get; set; } = null!;

    public string DescripcionItemPrincipal { get; set; } = null!;

    public int IdCompradorMl { get; set; }

    public string NickCompradorMl { get; set; } = null!;

    public string NombreCompradorMl { get; set; } = null!;

    public decimal? ComisionMl { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int? IdVenta { get; set; }

    public string? Status { get; set; }

    public DateTime? Actualizado { get; set; }

    public string? IdItem { get; set; }

    public string? IdCliente { get; set; }

    /// <summary>
    /// Each follow-up step is a bool plus an optional date and, for some, an optional user string,
    /// and the bools start false on a new instance.
    /// </summary>
    public bool InfoContactoEnviado { get; set; }

    public DateTime? InfoContactoEnviadoFecha { get; set; }

    public string? InfoContactoEnviadoPor { get; set; }

    public bool ClienteRespondioContacto { get; set; }

    public DateTime? ClienteRespondioContactoFecha { get; set; }

    public string? IdUnidad { get; set; }

    public string? Inv { get; set; }

    public string? ItemCapaCodigo { get; set; }

    public string EmailComprador { get; set; } = null!;

    public bool EmailEnmascarado { get; set; }

    public bool SolicitudEmailEnviada { get; set; }

    public string? SolicitudEmailEnviadaPor { get; set; }

    public DateTime? SolicitudEmailEnviadaFecha { get; set; }

    public string? ReferenciaPago { get; set; }

    public string? IdCompaniaVenta { get; set; }

    public string? IdSedeVenta { get; set; }

    public string? IdDepositoVenta { get; set; }

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual Ventas? IdVentaNavigation { get; set; }

    /// <summary>
    /// This navigation is nullable, matching the nullable Inv, IdItem, IdUnidad and ItemCapaCodigo
    /// fields above.
    /// </summary>
    public virtual ItemsUnidadesInvCapas? ItemsUnidadesInvCapas { get; set; }
}
