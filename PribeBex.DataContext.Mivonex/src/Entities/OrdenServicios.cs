/*
 * Represents one service order. It records the client and patient and the open, close and
 * scheduling state. It also links to a sale, inventory, goods entry and exit, currencies and the
 * current status, with child collections for lines, events, account movements, appointments and
 * status history. Each state flag and its date and user are separate properties, so code that
 * changes one has to set the others itself.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServicios
{
    public int IdOrden { get; set; }

    public string? IdCliente { get; set; }

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// Valido, Abierto, Cerrado, Agenda and AgendaFin are non-nullable bytes, so a new instance
    /// starts at 0 for each, unlike the byte? settings of the operation types.
    /// </summary>
    public byte Valido { get; set; }

    public byte Abierto { get; set; }

    /// <summary>
    /// FechaAbierto and AbiertoPor are not tied to Abierto by the class; for example, Abierto can
    /// be 1 while FechaAbierto is still null.
    /// </summary>
    public DateTime? FechaAbierto { get; set; }

    public string? AbiertoPor { get; set; }

    public byte Cerrado { get; set; }

    public DateTime? FechaCerrado { get; set; }

    public string? CerradoPor { get; set; }

    public byte Agenda { get; set; }

    public DateTime? AgendaFecha { get; set; }

    public byte AgendaFin { get; set; }

    public DateTime? AgendaFinFecha { get; set; }

    public int? IdVenta { get; set; }

    public string? Descripcion { get; set; }

    public string? Referencia { get; set; }

    public int? CodigoDia { get; set; }

    public string? IdPaciente { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte FacturarSimple { get; set; }

    public byte PuedeReAbrir { get; set; }

    public byte TieneVariasCuotas { get; set; }

    public byte TieneInsumosCostoCero { get; set; }

    public byte TieneCuotasFacturadas { get; set; }

    public byte DesdeVenta { get; set; }

    public byte TieneCuotasAbonadas { get; set; }

    public int? Historia { get; set; }

    public string? IdPersonal { get; set; }

    public string? Correlativo { get; set; }

    public decimal PctAbono { get; set; }

    public string? TiempoDeEntrega { get; set; }

    public string? PieDocumento { get; set; }

    /// <summary>
    /// CambioidEntrada pairs with CambioidEntradaNavigation (IngresoMercancia), and CambioidSalida
    /// pairs with CambioidSalidaNavigation (EgresoMercancia).
    /// </summary>
    public int? CambioidEntrada { get; set; }

    public int? CambioidSalida { get; set; }

    /// <summary>
    /// ServicioAbiertoEstadoActual names the current OrdenServiciosStatus, while the dated trail
    /// sits in OrdenServiciosStatusHistorial. ServicioAbiertoEstadoActualFecha is a separate value
    /// that is not updated along with it.
    /// </summary>
    public int? ServicioAbiertoEstadoActual { get; set; }

    public string? Observaciones { get; set; }

    public int Adomicilio { get; set; }

    public DateTime? FechaVisitaAdomicilio { get; set; }

    public string? ServidorAsignadoVisitaDomicilio { get; set; }

    public byte EsGarantia { get; set; }

    public string? NumeroGarantia { get; set; }

    public decimal? MontoEstimado { get; set; }

    public int? IdVentaItem { get; set; }

    public DateTime? ServicioAbiertoEstadoActualFecha { get; set; }

    /// <summary>
    /// TieneInforme is a bool while the other flags are bytes, so it is tested as true or false,
    /// whereas the byte flags are compared against a number.
    /// </summary>
    public bool TieneInforme { get; set; }

    public string? Informe { get; set; }

    public string? InformePor { get; set; }

    public DateTime? InformeFecha { get; set; }

    public string? PrimerTecnico { get; set; }

    /// <summary>
    /// MonedaExtranjera and MonedaTransaccion both lead to Monedas through separate navigations, so
    /// the two can name different currencies.
    /// </summary>
    public string? MonedaExtranjera { get; set; }

    /// <summary>
    /// IdCompania and IdSedeCompania start as null through null!, and together they go with the
    /// required CompaniasSede navigation.
    /// </summary>
    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public string? Inv { get; set; }

    public int? IdLoteTransporte { get; set; }

    public string? MonedaTransaccion { get; set; }

    public virtual IngresoMercancia? CambioidEntradaNavigation { get; set; }

    public virtual EgresoMercancia? CambioidSalidaNavigation { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;

    public virtual ServiciosHistorias? HistoriaNavigation { get; set; }

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual Personal? IdPersonalNavigation { get; set; }

    public virtual Inventarios? InvNavigation { get; set; }

    public virtual Monedas? MonedaExtranjeraNavigation { get; set; }

    public virtual Monedas? MonedaTransaccionNavigation { get; set; }

    public virtual OrdenServiciosStatus? ServicioAbiertoEstadoActualNavigation { get; set; }

    public virtual ICollection<AtencionClientePaciente> AtencionClientePaciente { get; set; } = new List<AtencionClientePaciente>();

    public virtual ICollection<ErnCitas> ErnCitas { get; set; } = new List<ErnCitas>();

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<OrdenServiciosDetalle> OrdenServiciosDetalle { get; set; } = new List<OrdenServiciosDetalle>();

    public virtual ICollection<OrdenServiciosEventos> OrdenServiciosEventos { get; set; } = new List<OrdenServiciosEventos>();

    public virtual ICollection<OrdenServiciosStatusHistorial> OrdenServiciosStatusHistorial { get; set; } = new List<OrdenServiciosStatusHistorial>();
}
