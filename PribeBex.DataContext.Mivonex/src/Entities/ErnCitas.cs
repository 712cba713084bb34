/*
 * Holds an appointment with company, client, patient, Servidor, category and activity ids. Each of
 * these ids is nullable, and most are paired with an optional object reference; the record also
 * has an importance level, notes and audit fields. Start and end times are kept twice, as current
 * and original values, and bool flags mark confirmed, finished, rescheduled, no-show and daily
 * cases. An appointment may point to one assigned OrdenServicios, and it holds a collection of
 * AtencionClientePaciente records that is empty on a new instance.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ErnCitas
{
    public int IdCita { get; set; }
    public string? IdCompania { get; set; }
    public string? IdCliente { get; set; }
    public string? IdPaciente { get; set; }
    public string? Servidor { get; set; }
    public string? Categoria { get; set; }
    public int Importancia { get; set; }
    public DateTime FechaCreacion { get; set; }
    public DateTime FechaInicio { get; set; }
    public DateTime FechaFin { get; set; }
    public bool CitaConfirmada { get; set; }
    public bool CitaFiniquitada { get; set; }
    public bool CitaReprogramada { get; set; }
    public int? OrdenServicioAsignada { get; set; }
    public string? Notas { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public bool CitaNoAsistio { get; set; }
    public string? IdActividad { get; set; }
    /// <summary>
    /// FechaOriginalInicio and FechaOriginalFin are non-nullable, so a new instance holds
    /// DateTime.MinValue in both until they are assigned.
    /// </summary>
    public DateTime FechaOriginalInicio { get; set; }
    public DateTime FechaOriginalFin { get; set; }
    public bool EsDiario { get; set; }
    public string? IdSedeCompania { get; set; }
    public string? NombrePrimeraVez { get; set; }
    public virtual CategoriasTransacciones? CategoriaNavigation { get; set; }
    public virtual ClientesPacientes? ClientesPacientes { get; set; }
    public virtual ICollection<AtencionClientePaciente> AtencionClientePaciente { get; set; } = new List<AtencionClientePaciente>();
    public virtual ErnActividades? IdActividadNavigation { get; set; }
    public virtual Clientes? IdClienteNavigation { get; set; }
    public virtual Companias? IdCompaniaNavigation { get; set; }
    public virtual OrdenServicios? OrdenServicioAsignadaNavigation { get; set; }
    public virtual Personal? ServidorNavigation { get; set; }
}
