/*
 * Links a MaterialTecnico entry, identified by IdMarca, IdDepartamento and Modelo, to one IdItem,
 * with audit fields and a required navigation to each side.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MaterialTecnicoItems
{
    public string IdMarca { get; set; } = null!;

    public string IdDepartamento { get; set; } = null!;

    public string Modelo { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Items IdItemNavigation { get; set; } = null!;

    public virtual MaterialTecnico MaterialTecnico { get; set; } = null!;
}
