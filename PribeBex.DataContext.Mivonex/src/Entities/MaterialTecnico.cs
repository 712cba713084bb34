/*
 * Stores one MaterialTecnico entry identified by IdMarca, IdDepartamento and Modelo, with its
 * Texto and audit fields. It owns MaterialTecnicoArchivos and MaterialTecnicoItems rows, both of
 * which repeat those three identifying fields.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MaterialTecnico
{
    public string IdMarca { get; set; } = null!;

    public string IdDepartamento { get; set; } = null!;

    public string Modelo { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// FechaCreacion and CreadoPor are non-nullable, and the DateTime reads DateTime.MinValue until
    /// assigned.
    /// </summary>
    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string Texto { get; set; } = null!;

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;

    public virtual Marcas IdMarcaNavigation { get; set; } = null!;

    public virtual ICollection<MaterialTecnicoArchivos> MaterialTecnicoArchivos { get; set; } = new List<MaterialTecnicoArchivos>();

    public virtual ICollection<MaterialTecnicoItems> MaterialTecnicoItems { get; set; } = new List<MaterialTecnicoItems>();
}
