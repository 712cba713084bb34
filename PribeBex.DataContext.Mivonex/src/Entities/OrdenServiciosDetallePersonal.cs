/*
 * Assigns a staff member to one instalment of a service order line. It records a role, a
 * participation mode, percentage or amount, calculated results, Tdc deductible values, an optional
 * commission payment and email notification state.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosDetallePersonal
{
    public int IdOrdenServicioDetalle { get; set; }

    public string IdPersonal { get; set; } = null!;

    public decimal? PorcentajeParticipacion { get; set; }

    public string? Observaciones { get; set; }

    public string? IdRol { get; set; }

    public int? ModoParticipacion { get; set; }

    public decimal? MontoParticipacion { get; set; }

    public decimal? MontoCalculado { get; set; }

    public decimal? PorcentajeCalculado { get; set; }

    /// <summary>
    /// IdOrdenServicioDetalle and IdCuota together go with the required OrdenServiciosDetalleCuotas
    /// navigation.
    /// </summary>
    public int IdCuota { get; set; }

    public int IdOrdenServicioDetallePersonal { get; set; }

    public byte EsPrimerPersonal { get; set; }

    public decimal? PorcentajeDeducibleTdc { get; set; }

    public decimal MontoDeducibleTdc { get; set; }

    public decimal? PorcentajeDeducibleTdccalculado { get; set; }

    public decimal? MontoDeducibleTdcpersonal { get; set; }

    public int? IdPagoComision { get; set; }

    /// <summary>
    /// The Est fields mirror the participation fields, but EstModoParticipacion is decimal? while
    /// ModoParticipacion is int?. Copying from Est therefore needs an explicit cast, under which
    /// 2.0m becomes 2 and 2.5m truncates to 2.
    /// </summary>
    public decimal? EstMontoCalculado { get; set; }

    public decimal? EstMontoParticipacion { get; set; }

    public decimal? EstPorcentajeCalculado { get; set; }

    public decimal? EstMontoDeducibleTdcpersonal { get; set; }

    public decimal? EstPorcentajeDeducibleTdccalculado { get; set; }

    public decimal? EstPorcentajeParticipacion { get; set; }

    public decimal? EstModoParticipacion { get; set; }

    public decimal? EstPorcentajeDeducibleTdc { get; set; }

    public bool RequiereNotificarEmail { get; set; }

    public bool NotificadoEmail { get; set; }

    public string? NotificadoEmailPor { get; set; }

    public DateTime? NotificadoEmailFecha { get; set; }

    public virtual PagosComisiones? IdPagoComisionNavigation { get; set; }

    public virtual OrdenServiciosDetalleCuotas OrdenServiciosDetalleCuotas { get; set; } = null!;
}
