/*
 * Holds one guest stay: its date range, booking channel, guest contact data, money totals,
 * cleaning and booking-request tracking, and links to staff, currency, client site and a final
 * sale. Child collections attach the stay's occupancy rows, deposits, account lines, events,
 * nights, movements and sales. Each collection starts empty, so a new stay can receive children
 * before anything else runs. The class holds no rules of its own. Checks such as FechaHasta not
 * preceding FechaDesde, or PagoCompleto agreeing with MontoPagado against MontoPublicado, rest
 * with whatever code writes these values.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadias
{
    public int IdEstadia { get; set; }

    public string CreadoPor { get; set; }

    public DateTime FechaCreacion { get; set; }

    public DateTime FechaDesde { get; set; }

    public DateTime FechaHasta { get; set; }

    public int IdCanalDeReserva { get; set; }

    public bool Confirmado { get; set; }

    public DateTime? ConfirmadoFecha { get; set; }

    /// <summary>
    /// A byte, so any value it is given must fit 0 to 255.
    /// </summary>
    public byte PagoReservaAcargoDe { get; set; }

    public string PagoReservaMedioDePago { get; set; }

    public string NombreHuesped { get; set; }

    public string TelefonosHuesped { get; set; }

    public string ProcedenciaHuesped { get; set; }

    public string EmailHuesped { get; set; }

    public string LocalizadorReservaCanal { get; set; }

    public string LocalizadorReservaFrontDesk { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Both amounts are decimal, which keeps base-10 sums exact. For example, 0.1 plus 0.2 gives
    /// exactly 0.3, which double would not.
    /// </summary>
    public decimal MontoPublicado { get; set; }

    public decimal MontoPagado { get; set; }

    public bool PagoCompleto { get; set; }

    public string LimpiezaAcargoDe { get; set; }

    public DateTime? FechaLimpieza { get; set; }

    /// <summary>
    /// Each of the two request tracks stores a sent flag, a responded flag, and their dates and
    /// users as independent fields. Setting a flag does not fill in its date or user.
    /// </summary>
    public bool SolicitudLimpiezaNotificada { get; set; }

    public string SolicitudLimpiezaNotificadaPor { get; set; }

    public DateTime? SolicitudLimpiezaNotificadaPorFecha { get; set; }

    public bool SolicitudLimpiezaRespondida { get; set; }

    public DateTime? SolicitudLimpiezaRespondidaFecha { get; set; }

    public string SolicitudLimpiezaRespondidaRecibidoPor { get; set; }

    public string SolicitudLimpiezaEmailDestinatario { get; set; }

    public bool SolicitudReservaEnviada { get; set; }

    public DateTime? SolicitudReservaEnviadaFecha { get; set; }

    public string SolicitudReservaEnviadaPor { get; set; }

    public bool SolicitudReservaRespondida { get; set; }

    public DateTime? SolicitudReservaRespondidaFecha { get; set; }

    public string SolicitudReservaRespondidaRecibidoPor { get; set; }

    public string SolicitudReservaEmailDestinatario { get; set; }

    public string CuentaBancoDestinoPago { get; set; }

    public string NombreCanalReserva { get; set; }

    public string MonedaTransaccion { get; set; }

    public string IdCliente { get; set; }

    public string IdSede { get; set; }

    public string PersonalRecibe { get; set; }

    public string PersonalEntrega { get; set; }

    /// <summary>
    /// Nullable here, unlike the int Adultos and Ninos on each night row, so copying these counts
    /// down to nights needs a value for null.
    /// </summary>
    public int? Adultos { get; set; }

    public int? Ninos { get; set; }

    public bool Interno { get; set; }

    public int TipoPrecio { get; set; }

    public string IdLista { get; set; }

    public int? IdVentaFinal { get; set; }

    public bool Oculto { get; set; }

    public virtual ClientesSedes ClientesSedes { get; set; }

    public virtual GaaCanalDeReserva IdCanalDeReservaNavigation { get; set; }

    public virtual Ventas IdVentaFinalNavigation { get; set; }

    public virtual GaaPersonalDeLimpieza LimpiezaAcargoDeNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; }

    public virtual Personal PersonalEntregaNavigation { get; set; }

    public virtual Personal PersonalRecibeNavigation { get; set; }

    /// <summary>
    /// This collection and every one below start as an empty list rather than null.
    /// </summary>
    public virtual ICollection<GaaEstadiaOcupacionPersonas> GaaEstadiaOcupacionPersonas { get; set; } = new List<GaaEstadiaOcupacionPersonas>();

    public virtual ICollection<GaaEstadiasAbonos> GaaEstadiasAbonos { get; set; } = new List<GaaEstadiasAbonos>();

    public virtual ICollection<GaaEstadiasCuentas> GaaEstadiasCuentas { get; set; } = new List<GaaEstadiasCuentas>();

    public virtual ICollection<GaaEstadiasEventos> GaaEstadiasEventos { get; set; } = new List<GaaEstadiasEventos>();

    public virtual ICollection<GaaEstadiasNoches> GaaEstadiasNoches { get; set; } = new List<GaaEstadiasNoches>();

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
