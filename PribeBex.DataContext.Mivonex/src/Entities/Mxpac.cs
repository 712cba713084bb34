/*
 * Settings for one company site: an active flag, an integer weight, a user and key pair, the
 * Rfccliente and Rfcti strings, an Mru value and a reference to the site.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Mxpac
{
    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public int IdPac { get; set; }

    public bool Activo { get; set; }

    /// <summary>
    /// Peso and Mru are plain ints that read 0 until set, and nothing here limits their range.
    /// </summary>
    public int Peso { get; set; }

    public string Usuario { get; set; }

    public string Clave { get; set; }

    public string Rfccliente { get; set; }

    public string Rfcti { get; set; }

    public int Mru { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }
}
