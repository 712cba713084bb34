/*
 * Records one patient attendance under a treatment plan, with the date and who made it. Through
 * three nullable ids and their matching references, it may point to the installment, control or
 * consultation it paid. The plan reference is required but starts null via null!.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ErnPlanesDeTratamientoAsistenciaPaciente
{
    public int IdAsistencia { get; set; }
    public int IdPlanTratamiento { get; set; }
    public DateTime Fecha { get; set; }
    public string RealizadoPor { get; set; } = null!;
    public int? CuotaPagada { get; set; }
    public int? ControlPagado { get; set; }
    public int? ConsultaPagada { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public virtual ErnPlanesDeTratamientoConsultas? ConsultaPagadaNavigation { get; set; }
    public virtual ErnPlanesDeTratamientoControles? ControlPagadoNavigation { get; set; }
    public virtual ErnPlanesDeTratamientoCuotas? CuotaPagadaNavigation { get; set; }
    public virtual ErnPlanesDeTratamiento IdPlanTratamientoNavigation { get; set; } = null!;
}
