/*
 * Holds NombreCompania and Rif for one IdCompania under an IdAplicacion and IdUsuario pair linked
 * to a Tokens row, and owns the MldatosEmpresaSedes sites.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MldatosEmpresa
{
    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string NombreCompania { get; set; } = null!;

    public string Rif { get; set; } = null!;

    public virtual Tokens Tokens { get; set; } = null!;

    /// <summary>
    /// Starts as an empty List, so a new instance can take sites without a null check.
    /// </summary>
    public virtual ICollection<MldatosEmpresaSedes> MldatosEmpresaSedes { get; set; } = new List<MldatosEmpresaSedes>();
}
