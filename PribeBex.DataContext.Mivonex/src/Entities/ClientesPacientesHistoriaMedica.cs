/*
 * One client's patient medical-history record. It holds family antecedents as yes/no/unknown flags
 * and personal antecedents and physical-exam readings as free text. It also carries
 * insurance-condition fields, the reason for the visit, and who last changed it and when. Nothing
 * in the class validates or computes these values; it only carries them together with a link to
 * the ClientesPacientes record.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesPacientesHistoriaMedica
{
    /// <summary>
    /// Both ids are non-nullable strings initialized with null!. The compiler therefore treats them
    /// as always set, but a freshly constructed instance holds null here until a value is assigned.
    /// </summary>
    public string IdCliente { get; set; } = null!;

    public string IdPaciente { get; set; } = null!;

    /// <summary>
    /// Each Fam flag is a nullable bool with three states: true, false, or null when nothing was
    /// recorded. Code reading these must handle null separately from false.
    /// </summary>
    public bool? FamCancer { get; set; }

    public bool? FamCardiopatias { get; set; }

    public bool? FamEnfHemorragicas { get; set; }

    public bool? FamArtritis { get; set; }

    public bool? FamDiabetes { get; set; }

    public bool? FamEpilepsia { get; set; }

    public bool? FamTbc { get; set; }

    public bool? FamAlergias { get; set; }

    public bool? FamEnfDermatologicas { get; set; }

    public bool? FamAnomaliasCongenitas { get; set; }

    public bool? FamEnfMental { get; set; }

    public bool? FamTomaMedicamentos { get; set; }

    /// <summary>
    /// Free-text notes for the family section, separate from the individual Fam flags.
    /// </summary>
    public string? FamObservaciones { get; set; }

    /// <summary>
    /// Unlike the Fam flags, each Per field is a string, so personal antecedents are stored as text
    /// rather than as yes/no values.
    /// </summary>
    public string? PerHospitalizacion { get; set; }

    public string? PerCirugias { get; set; }

    public string? PerCardiopatias { get; set; }

    public string? PerHiperTension { get; set; }

    public string? PerCancer { get; set; }

    public string? PerEnfHepaticas { get; set; }

    public string? PerAlergias { get; set; }

    public string? PerArtritisReumatoidea { get; set; }

    public string? PerDiscrasiaSanguinea { get; set; }

    public string? PerDiabetes { get; set; }

    public string? PerEpilepsia { get; set; }

    public string? PerEnfDermatologica { get; set; }

    public string? PerEnfGastroIntestinal { get; set; }

    public string? PerInmunodeficiencias { get; set; }

    public string? PerEnfRespiratorias { get; set; }

    public string? PerEnfEndocrinas { get; set; }

    public string? PerIngestMedicamentos { get; set; }

    public string? PerSisNervioso { get; set; }

    public string? PerEmbarazo { get; set; }

    public string? PerFiebreReumatica { get; set; }

    public string? PerOtros { get; set; }

    public string? PerObservaciones { get; set; }

    /// <summary>
    /// Vital signs are strings. A reading such as blood pressure or temperature arrives as text and
    /// must be parsed before any arithmetic.
    /// </summary>
    public string? ExFisPresionArterial { get; set; }

    public string? ExFisTemp { get; set; }

    public string? ExFisPulso { get; set; }

    public string? ExFisRespiracion { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    /// <summary>
    /// Nullable, so a record that has never been modified can carry no date here.
    /// </summary>
    public DateTime? ModificadoFecha { get; set; }

    public string? CondicionSeguroPacienteTipoUsuario { get; set; }

    public string? CondicionSeguroPacienteTipoUsuarioDescripcion { get; set; }

    public string? CondicionSeguroPacienteEps { get; set; }

    public string? CondicionSeguroPacienteBeneficiario { get; set; }

    public string? CondicionSeguroPacienteCotizante { get; set; }

    public string? MotivoConsulta { get; set; }

    /// <summary>
    /// Reference to the owning patient record. It is initialized with null! and holds null until
    /// assigned or loaded.
    /// </summary>
    public virtual ClientesPacientes ClientesPacientes { get; set; } = null!;
}
