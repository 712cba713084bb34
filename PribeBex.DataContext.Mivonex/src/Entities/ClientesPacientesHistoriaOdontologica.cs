/*
 * One client's patient dental-history record. It covers the oral examination, oral-hygiene habits,
 * periodontal and cranio-facial findings, and the radiographic note. It also holds diagnosis,
 * prognosis and treatment-plan text, plus two odontogram numbers. Most findings are free-text
 * strings; the hygiene habits are plain booleans and counts.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesPacientesHistoriaOdontologica
{
    public string IdCliente { get; set; } = null!;

    public string IdPaciente { get; set; } = null!;

    public string? ExOralLabios { get; set; }

    public string? ExOralLengua { get; set; }

    public string? ExOralPaladar { get; set; }

    public string? ExOralGlandulas { get; set; }

    public string? ExOralMucosaOral { get; set; }

    public string? ExOralEncias { get; set; }

    public string? ExOralOclusion { get; set; }

    public string? ExOralPisoDeBoca { get; set; }

    public string? ExOralCarrillos { get; set; }

    public string? ExOralFrenillos { get; set; }

    public string? ExOralAtm { get; set; }

    public string? ExOralMaxilares { get; set; }

    public string? ExOralBruxismo { get; set; }

    public string? ExOralHabitos { get; set; }

    public string? ExOralObservaciones { get; set; }

    /// <summary>
    /// The hygiene flags are non-nullable bools that default to false. An unanswered question
    /// cannot be told apart from a "no", unlike the nullable flags in the medical history.
    /// </summary>
    public bool ExHigOralCepillado { get; set; }

    /// <summary>
    /// Nullable and independent of ExHigOralCepillado. Nothing in the class keeps the count
    /// consistent with that flag; for example, a count of 3 may sit alongside a false brushing
    /// flag.
    /// </summary>
    public int? ExHigOralVecesAlDia { get; set; }

    public bool ExHigOralSedaDental { get; set; }

    public bool ExHigOralEnjuague { get; set; }

    public bool ExHigOralFluor { get; set; }

    public string? ExHigOralOtraAyuda { get; set; }

    public string? ExPerioObservaciones { get; set; }

    public string? ExCraSimetriaFacial { get; set; }

    public string? ExCraCompLabial { get; set; }

    public string? ExCraPerfil { get; set; }

    public string? ExCraAbrasion { get; set; }

    public string? ExCraApinamiento { get; set; }

    public string? ExCraDiastesmas { get; set; }

    public string? ExCraNormal { get; set; }

    public string? ExCraErosion { get; set; }

    public string? ExCraTipoMordida { get; set; }

    public string? ExCraRuidosArticulares { get; set; }

    public string? ExCraObservaciones { get; set; }

    /// <summary>
    /// Diagnosis, prognosis, treatment plan and modifications are all free text with no length or
    /// format rule in this class.
    /// </summary>
    public string? Diagnostico { get; set; }

    public string? Pronostico { get; set; }

    public string? PlanTratamiento { get; set; }

    public string? Modificaciones { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? ExPerioEncia { get; set; }

    public string? ExPerioSangrado { get; set; }

    public string? ExPerioMovilidad { get; set; }

    public string? ExPerioCalculo { get; set; }

    public string? ExPerioExudado { get; set; }

    public string? ExPerioHalitosis { get; set; }

    public string? ExRadiografico { get; set; }

    /// <summary>
    /// The odontogram fields are plain nullable ints with no navigation property in this class, so
    /// any lookup of what they refer to is left to the caller.
    /// </summary>
    public int? OdontogramaInicial { get; set; }

    public int? OdontogramaFinal { get; set; }

    /// <summary>
    /// Reference to the owning patient record; it is null until assigned or loaded despite the
    /// null! initializer.
    /// </summary>
    public virtual ClientesPacientes ClientesPacientes { get; set; } = null!;
}
