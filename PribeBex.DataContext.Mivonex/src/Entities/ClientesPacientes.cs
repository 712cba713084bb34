/*
 * A patient registered under a client, with identifier, birth date, sex code and five free Info
 * fields. It is the hub that medical and dental records, appointments, treatment plans, budgets,
 * service histories, files and sales attach to. Every collection navigation starts as an empty
 * list, while the personal data and the two history records are single references that stay null
 * until assigned or loaded.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesPacientes
{
    public string IdCliente { get; set; }

    public string IdPaciente { get; set; }

    public string Identificador { get; set; }

    public DateTime? FechaNacimiento { get; set; }

    /// <summary>
    /// Sexo is a plain int with no meaning defined here.
    /// </summary>
    public int Sexo { get; set; }

    public DateTime FechaCreacion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Info01 to Info05 are generic text slots with no structure imposed by this class.
    /// </summary>
    public string Info01 { get; set; }

    public string Info02 { get; set; }

    public string Info03 { get; set; }

    public string Info04 { get; set; }

    public string Info05 { get; set; }

    public virtual ICollection<AseguradorasClaves> AseguradorasClaves { get; set; } = new List<AseguradorasClaves>();

    public virtual ICollection<AtencionClientePaciente> AtencionClientePaciente { get; set; } = new List<AtencionClientePaciente>();

    public virtual ICollection<ClientesPacientesArchivos> ClientesPacientesArchivos { get; set; } = new List<ClientesPacientesArchivos>();

    /// <summary>
    /// Single related records rather than collections, so each patient has at most one of each.
    /// </summary>
    public virtual ClientesPacientesDatosPersonales ClientesPacientesDatosPersonales { get; set; }

    public virtual ClientesPacientesHistoriaMedica ClientesPacientesHistoriaMedica { get; set; }

    public virtual ClientesPacientesHistoriaOdontologica ClientesPacientesHistoriaOdontologica { get; set; }

    public virtual Clientes IdClienteNavigation { get; set; }

    public virtual ICollection<ErnAnotacionesPaciente> ErnAnotacionesPaciente { get; set; } = new List<ErnAnotacionesPaciente>();

    public virtual ICollection<ErnCitas> ErnCitas { get; set; } = new List<ErnCitas>();

    public virtual ICollection<ErnOdontograma> ErnOdontograma { get; set; } = new List<ErnOdontograma>();

    public virtual ICollection<ErnPlanesDeTratamiento> ErnPlanesDeTratamiento { get; set; } = new List<ErnPlanesDeTratamiento>();

    public virtual ICollection<OrdenServiciosPresupuesto> OrdenServiciosPresupuesto { get; set; } = new List<OrdenServiciosPresupuesto>();

    public virtual ICollection<ServiciosHistorias> ServiciosHistorias { get; set; } = new List<ServiciosHistorias>();

    /// <summary>
    /// Two separate Ventas collections; both hold Ventas but are distinct properties that must not
    /// be treated as one.
    /// </summary>
    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();

    public virtual ICollection<Ventas> IdVenta { get; set; } = new List<Ventas>();
}
