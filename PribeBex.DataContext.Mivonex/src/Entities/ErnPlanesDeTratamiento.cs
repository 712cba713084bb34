/*
 * Holds a treatment plan for a client's patient, with a staff member, a company and a creator. It
 * tracks two payment schedules: the treatment amount with its initial installment, remaining paid
 * sum and installment count, and a post-treatment amount with the same parts. It also keeps totals
 * for attended and paid consultations and controls. Its five collections of attendance,
 * consultation, control, installment and post-installment records are each an empty List on a new
 * instance.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ErnPlanesDeTratamiento
{
    public int IdPlan { get; set; }
    public string IdCliente { get; set; } = null!;
    public string IdPaciente { get; set; } = null!;
    public string IdPersonal { get; set; } = null!;
    public string IdCompania { get; set; } = null!;
    public string CreadoPor { get; set; } = null!;
    public string? Descripcion { get; set; }
    public decimal MontoTratamiento { get; set; }
    public decimal MontoTratamientoCuotaInicial { get; set; }
    public bool MontoTratamientoCuotaInicialPagada { get; set; }
    public DateTime? MontoTratamientoCuotaInicialFechaPago { get; set; }
    public decimal MontoTratamientoRestantePagado { get; set; }
    public DateTime? MontoTratamientoRestanteFechaUltimoPago { get; set; }
    /// <summary>
    /// The installment count and the first-installment date are non-nullable, so a new instance has
    /// 0 installments and DateTime.MinValue as its first date until they are set.
    /// </summary>
    public int MontoTratamientoRestanteNumeroCuotas { get; set; }
    public DateTime MontoTratamientoRestanteFechaPrimeraCuota { get; set; }
    public decimal MontoPredeterminadoControles { get; set; }
    public int NumeroInicialDeControles { get; set; }
    public DateTime FechaPrimerControl { get; set; }
    public DateTime? FechaUltimaAsistenciaPaciente { get; set; }
    /// <summary>
    /// These four running totals are non-nullable decimals that start at 0. Attended and paid
    /// amounts are stored apart rather than derived from one another.
    /// </summary>
    public decimal MontoTotalConsultasAsistidas { get; set; }
    public decimal MontoTotalConsultasPagadas { get; set; }
    public decimal MontoTotalControlesAsistidos { get; set; }
    public decimal MontoTotalControlesPagados { get; set; }
    public DateTime FechaCreacion { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    /// <summary>
    /// Unlike the treatment fields above, the post-treatment set has no last-payment date and no
    /// first-installment date.
    /// </summary>
    public decimal MontoPostTratamiento { get; set; }
    public decimal MontoPostTratamientoCuotaInicial { get; set; }
    public bool MontoPostTratamientoCuotaInicialPagada { get; set; }
    public DateTime? MontoPostTratamientoCuotaInicialFechaPago { get; set; }
    public decimal MontoPostTratamientoRestantePagado { get; set; }
    public int MontoPostTratamientoRestanteNumeroCuotas { get; set; }
    public string? IdSedeCompania { get; set; }
    public virtual ICollection<ErnPlanesDeTratamientoAsistenciaPaciente> ErnPlanesDeTratamientoAsistenciaPaciente { get; set; } = new List<ErnPlanesDeTratamientoAsistenciaPaciente>();
    public virtual ICollection<ErnPlanesDeTratamientoConsultas> ErnPlanesDeTratamientoConsultas { get; set; } = new List<ErnPlanesDeTratamientoConsultas>();
    public virtual ICollection<ErnPlanesDeTratamientoControles> ErnPlanesDeTratamientoControles { get; set; } = new List<ErnPlanesDeTratamientoControles>();
    public virtual ICollection<ErnPlanesDeTratamientoCuotas> ErnPlanesDeTratamientoCuotas { get; set; } = new List<ErnPlanesDeTratamientoCuotas>();
    public virtual ICollection<ErnPlanesDeTratamientoPostCuotas> ErnPlanesDeTratamientoPostCuotas { get; set; } = new List<ErnPlanesDeTratamientoPostCuotas>();
    /// <summary>
    /// The ClientesPacientes, Companias and Personal references are required but start null via
    /// null!.
    /// </summary>
    public virtual ClientesPacientes ClientesPacientes { get; set; } = null!;
    public virtual Companias IdCompaniaNavigation { get; set; } = null!;
    public virtual Personal IdPersonalNavigation { get; set; } = null!;
}
