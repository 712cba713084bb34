/*
 * A file record tied to a token, with Procesado, TieneArchivo and Subir flags, an optional
 * IdIngreso and the file bytes in Archivo. It carries the same IdAplicacion and IdUsuario fields
 * as Tokens.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TokenArchivos
{
    public int IdTokenArchivo { get; set; }

    public string IdAplicacion { get; set; }

    public string IdUsuario { get; set; }

    public string NombreArchivo { get; set; }

    public DateTime Creado { get; set; }

    public bool Procesado { get; set; }

    public int? IdIngreso { get; set; }

    public bool TieneArchivo { get; set; }

    public byte[] Archivo { get; set; }

    public bool Subir { get; set; }

    public virtual Tokens Tokens { get; set; }
}
