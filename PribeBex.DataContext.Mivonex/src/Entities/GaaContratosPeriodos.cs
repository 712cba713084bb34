/*
 * Stores one billing period of a contract: its year, month, dates and three amounts. The class has
 * no logic, so Pagado, MontoPagado and FechaUltimoPago are separate stored values. Calling code
 * must update them together.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaContratosPeriodos
{
    public int IdContratoPeriodo { get; set; }

    public int IdContrato { get; set; }

    public int TipoPago { get; set; }

    public int Termino { get; set; }

    public int Anno { get; set; }

    public int Mes { get; set; }

    public DateTime Fecha { get; set; }

    public DateTime Vence { get; set; }

    public decimal MontoPeriodo { get; set; }

    public decimal MontoApagar { get; set; }

    public decimal MontoPagado { get; set; }

    public DateTime? FechaUltimoPago { get; set; }

    public bool Pagado { get; set; }

    public bool EsProrroga { get; set; }

    public bool GeneradoSistema { get; set; }

    public DateTime? FechaGeneradoSistema { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte[] Rwvs { get; set; }

    public virtual GaaContratos IdContratoNavigation { get; set; }

    /// <summary>
    /// Starts as an empty list, so rows can be added to a new period without a null check. The
    /// setter still accepts null later.
    /// </summary>
    public virtual ICollection<GaaPreFacturacionArrendamiento> GaaPreFacturacionArrendamiento { get; set; } = new List<GaaPreFacturacionArrendamiento>();
}
