/*
 * Describes an external database entry with a description, optional connection text and code, a
 * numeric type, and an optional client site link.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Dbexterna
{
    public string IdDbexterna { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string? CadenaConexion { get; set; }

    public string? CodigoDb { get; set; }

    public byte? Act { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int Tipo { get; set; }

    public string? IdCliente { get; set; }

    public string? IdSede { get; set; }

    public virtual ClientesSedes? ClientesSedes { get; set; }

    /// <summary>
    /// Starts as an empty list so callers can add ItemModificadoDbexterna entries without a null
    /// check.
    /// </summary>
    public virtual ICollection<ItemModificadoDbexterna> ItemModificadoDbexterna { get; set; } = new List<ItemModificadoDbexterna>();
}
