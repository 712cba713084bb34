/*
 * One queued attention for a company, recording waiting, attended and to-bill times, with optional
 * links to a patient, appointment, sale, activity, service order and account movement.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AtencionClientePaciente
{
    public int IdAtencion { get; set; }

    public string IdCompania { get; set; } = null!;

    /// <summary>
    /// Activo, Finiquitado, CumplioCitaOriginal and FaltoAcitaPrevia are byte flags, so they are
    /// compared as numbers rather than used as bools.
    /// </summary>
    public byte Activo { get; set; }

    public byte Posicion { get; set; }

    /// <summary>
    /// Only the waiting time is required; FechaHoraAtendido and FechaHoraPorFacturar stay null
    /// until set.
    /// </summary>
    public DateTime FechaHoraEspera { get; set; }

    public DateTime? FechaHoraAtendido { get; set; }

    public DateTime? FechaHoraPorFacturar { get; set; }

    public string? IdCliente { get; set; }

    public string? IdPaciente { get; set; }

    public int? IdCita { get; set; }

    public byte Finiquitado { get; set; }

    public int? IdVenta { get; set; }

    public string? IdActividad { get; set; }

    public int? IdServicio { get; set; }

    public int? IdMovimientoCuenta { get; set; }

    public byte CumplioCitaOriginal { get; set; }

    public byte FaltoAcitaPrevia { get; set; }

    public string? IdSedeCompania { get; set; }

    public string? Ambiente { get; set; }

    public string? Mesa { get; set; }

    public string? Personal { get; set; }

    public int PrepagarNivel { get; set; }

    public virtual ClientesPacientes? ClientesPacientes { get; set; }

    public virtual ErnActividades? IdActividadNavigation { get; set; }

    public virtual ErnCitas? IdCitaNavigation { get; set; }

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    public virtual MovimientoCuenta? IdMovimientoCuentaNavigation { get; set; }

    public virtual OrdenServicios? IdServicioNavigation { get; set; }

    public virtual Ventas? IdVentaNavigation { get; set; }
}
