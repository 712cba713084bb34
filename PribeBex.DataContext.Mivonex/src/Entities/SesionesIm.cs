/*
 * A session keyed by a long id with user, pin, creation time, optional text width and a block
 * flag. It owns alert-message and alert-type collections.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SesionesIm
{
    public long Id { get; set; }
    public string IdUsuario { get; set; }
    public string Pin { get; set; }
    public DateTime Creado { get; set; }
    public int? AnchoTextoPlano { get; set; }
    public bool Bloqueado { get; set; }
    /// <summary>
    /// Both collections start empty, so a new session can have alerts added without first creating
    /// the lists.
    /// </summary>
    public virtual ICollection<AlertasMensajeroSesionesIm> AlertasMensajeroSesionesIm { get; set; } = new List<AlertasMensajeroSesionesIm>();
    public virtual ICollection<SesionesImTiposAlertas> SesionesImTiposAlertas { get; set; } = new List<SesionesImTiposAlertas>();
}
