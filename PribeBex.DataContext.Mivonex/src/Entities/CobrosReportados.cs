/*
 * A payment a staff member reports for a client. It holds the batch id, amount, counts of
 * installments and payment methods, and the validity, applied and rejected flags, each with its
 * own who and when. Its detail rows hold the individual amounts per payment method and the status
 * history.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CobrosReportados
{
    public int IdCobroReportado { get; set; }

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// A Guid batch id; several reports can share the same value.
    /// </summary>
    public Guid Lote { get; set; }

    public DateTime FechaCobro { get; set; }

    public string ReportadoPor { get; set; } = null!;

    public decimal Monto { get; set; }

    /// <summary>
    /// Valido, Aplicado and Rechazado are independent bools. This class does not stop more than one
    /// being true or require the matching Por and Fecha fields to be filled.
    /// </summary>
    public bool Valido { get; set; }

    /// <summary>
    /// The counts are stored values. Nothing here recomputes them from CobrosReportadosMontos, so
    /// they can differ from the number of detail rows.
    /// </summary>
    public int NumeroCuotas { get; set; }

    public int NumeroMediosDeCobro { get; set; }

    public bool Aplicado { get; set; }

    public string? AplicadoPor { get; set; }

    public DateTime? AplicadoFecha { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public bool Rechazado { get; set; }

    public string? RechazadoPor { get; set; }

    public DateTime? RechazadoFecha { get; set; }

    public string? ReportadoDesde { get; set; }

    public int? IdPagoCuenta { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string IdCliente { get; set; } = null!;

    public virtual Clientes IdClienteNavigation { get; set; } = null!;

    /// <summary>
    /// Required reference to the staff record behind ReportadoPor.
    /// </summary>
    public virtual Personal ReportadoPorNavigation { get; set; } = null!;

    public virtual ICollection<CobrosReportadosMontos> CobrosReportadosMontos { get; set; } = new List<CobrosReportadosMontos>();

    public virtual ICollection<CobrosReportadosStatus> CobrosReportadosStatus { get; set; } = new List<CobrosReportadosStatus>();

    /// <summary>
    /// A collection of Ubicaciones, not a single id, despite the property name.
    /// </summary>
    public virtual ICollection<Ubicaciones> IdUbicacion { get; set; } = new List<Ubicaciones>();
}
