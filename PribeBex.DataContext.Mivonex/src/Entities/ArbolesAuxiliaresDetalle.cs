/*
 * Plain data object for one node of an auxiliary tree: scalar fields, a required link to its
 * ArbolesAuxiliares owner, and two collections of accounting rows that point back at it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ArbolesAuxiliaresDetalle
{
    public int Tipo { get; set; }

    public string IdArbolAuxiliar { get; set; } = null!;

    public string IdArbolDetalle { get; set; } = null!;

    public string? IdArbolDetalleMostrar { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public int Codigo { get; set; }

    /// <summary>
    /// Padre is a nullable int, so a node may have no parent value; nothing here checks that it
    /// matches another node's Codigo.
    /// </summary>
    public int? Padre { get; set; }

    public string Descripcion { get; set; } = null!;

    public byte Punta { get; set; }

    public int Nivel { get; set; }

    public bool SubRamaPredeterminada { get; set; }

    public virtual ArbolesAuxiliares ArbolesAuxiliares { get; set; } = null!;

    public virtual ICollection<AsientosContablesDetalle> AsientosContablesDetalle { get; set; } = new List<AsientosContablesDetalle>();

    public virtual ICollection<ComprobantesContablesAsientos> ComprobantesContablesAsientos { get; set; } = new List<ComprobantesContablesAsientos>();
}
