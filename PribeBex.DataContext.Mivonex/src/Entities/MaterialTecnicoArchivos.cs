/*
 * Keeps one file attached to a MaterialTecnico entry, with its name, MIME type, extension and full
 * content as a byte array.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MaterialTecnicoArchivos
{
    public string IdMarca { get; set; } = null!;

    public string IdDepartamento { get; set; } = null!;

    public string Modelo { get; set; } = null!;

    public string NombreArchivo { get; set; } = null!;

    public string Mime { get; set; } = null!;

    public string Extension { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Contenido is a non-nullable scalar property, so loading a row loads the whole file body with
    /// it.
    /// </summary>
    public byte[] Contenido { get; set; } = null!;

    public virtual MaterialTecnico MaterialTecnico { get; set; } = null!;
}
