/*
 * A file stored for a patient, with title, name, MIME type, extension, comments, its raw bytes and
 * audit fields.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesPacientesArchivos
{
    public int IdArchivo { get; set; }

    public string IdCliente { get; set; }

    public string IdPaciente { get; set; }

    public DateTime Creacion { get; set; }

    public string CreadoPor { get; set; }

    public string Titulo { get; set; }

    public string NombreArchivo { get; set; }

    public string Mime { get; set; }

    public string Extension { get; set; }

    public string Comentarios { get; set; }

    /// <summary>
    /// Contenido holds the whole file in memory as a byte array, so loading this entity loads the
    /// file.
    /// </summary>
    public byte[] Contenido { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Parent patient, matched through IdCliente together with IdPaciente.
    /// </summary>
    public virtual ClientesPacientes ClientesPacientes { get; set; }
}
