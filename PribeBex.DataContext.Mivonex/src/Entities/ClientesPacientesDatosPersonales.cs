/*
 * Personal details of one patient: marital status, occupation, phones, mobile and visit reason,
 * keyed by client and patient ids.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesPacientesDatosPersonales
{
    public string IdCliente { get; set; }

    public string IdPaciente { get; set; }

    public string EstadoCivil { get; set; }

    public string Ocupacion { get; set; }

    public string Telefonos { get; set; }

    public string Celular { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string MotivoConsulta { get; set; }

    /// <summary>
    /// Parent patient for the IdCliente and IdPaciente pair.
    /// </summary>
    public virtual ClientesPacientes ClientesPacientes { get; set; }
}
