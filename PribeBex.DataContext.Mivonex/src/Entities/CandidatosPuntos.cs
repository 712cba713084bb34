/*
 * Tracks a database instance that has connected as a candidate point: company and site codes,
 * first and last connection times, and a connection count. The separate Verificado and Aprobado
 * flags and the assigned point record how far it has been accepted.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CandidatosPuntos
{
    public Guid InstanciaDb { get; set; }

    public string CodigoCompania { get; set; }

    public string DescripcionCompania { get; set; }

    public DateTime FechaCreacion { get; set; }

    public DateTime FechaUltimaConexion { get; set; }

    public int NumeroConexiones { get; set; }

    public bool Verificado { get; set; }

    public bool Aprobado { get; set; }

    /// <summary>
    /// Nullable string; the matching Puntos object, when loaded, is in PuntoAsignadoNavigation.
    /// </summary>
    public string PuntoAsignado { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string UltimaVersionSyretro { get; set; }

    public string UltimoIp { get; set; }

    public string CodigoSede { get; set; }

    public virtual Puntos PuntoAsignadoNavigation { get; set; }
}
