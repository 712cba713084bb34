/*
 * Defines an IdMarca with its description and audit fields, and exposes the Items,
 * ListaDePreciosVirtualDepartamentosMarcas and MaterialTecnico rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Marcas
{
    public string IdMarca { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Each collection starts as an empty List, so code can add to it on a new instance without a
    /// null check.
    /// </summary>
    public virtual ICollection<Items> Items { get; set; } = new List<Items>();

    public virtual ICollection<ListaDePreciosVirtualDepartamentosMarcas> ListaDePreciosVirtualDepartamentosMarcas { get; set; } = new List<ListaDePreciosVirtualDepartamentosMarcas>();

    public virtual ICollection<MaterialTecnico> MaterialTecnico { get; set; } = new List<MaterialTecnico>();
}
