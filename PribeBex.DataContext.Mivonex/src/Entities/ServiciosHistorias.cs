/*
 * A service history for a client and patient pair. It records creation and closing dates, byte
 * flags, a numeric code and audit fields, and links to the patient record and to its service
 * orders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ServiciosHistorias
{
    public string IdHistoria { get; set; } = null!;
    public string IdCliente { get; set; } = null!;
    public string IdPaciente { get; set; } = null!;
    public DateTime FechaCreacion { get; set; }
    /// <summary>
    /// Nullable, so a history that has not been closed carries null here.
    /// </summary>
    public DateTime? FechaCierre { get; set; }
    public byte Habilitada { get; set; }
    public byte Activa { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public int CodigoHistoria { get; set; }

    /// <summary>
    /// Starts null despite its declaration and must be assigned before being dereferenced.
    /// </summary>
    public virtual ClientesPacientes ClientesPacientes { get; set; } = null!;
    /// <summary>
    /// Starts as an empty List, so a new history enumerates to zero orders rather than null.
    /// </summary>
    public virtual ICollection<OrdenServicios> OrdenServicios { get; set; } = new List<OrdenServicios>();
}
