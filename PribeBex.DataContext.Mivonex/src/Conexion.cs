/*
 * Carries a connection's application name, title, ADO string and ADO flag.
 */
namespace PribeBex.DataContext.Mivonex;
public class Conexion
{
    public string NombreAplicacion { get; set; }

    public string Titulo { get; set; }

    public string CadenaConexion { get; set; }

    public bool EsAdo { get; set; }
}
