/*
 * Stores a quantity breakdown for one MovimientoInventarioA row and one IdPatron, spread over
 * thirty-six numbered columns, with TipoCantidad setting what the numbers mean. A movement can own
 * many such rows through its MovimientoInventarioPatronesA collection.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class MovimientoInventarioPatronesA
{
    public int IdMovimientoInventario { get; set; }

    public string IdPatron { get; set; }

    /// <summary>
    /// 0: Unidades, 1: Pies, 2: Marcos, 3: Neto, 4: Importe
    /// </summary>
    public int TipoCantidad { get; set; }

    public string Descripcion { get; set; }

    /// <summary>
    /// C01 through C36 are thirty-six nullable integers. A null column is distinct from one holding
    /// zero, and the class enforces no range or total across them.
    /// </summary>
    public int? C01 { get; set; }

    public int? C02 { get; set; }

    public int? C03 { get; set; }

    public int? C04 { get; set; }

    public int? C05 { get; set; }

    public int? C06 { get; set; }

    public int? C07 { get; set; }

    public int? C08 { get; set; }

    public int? C09 { get; set; }

    public int? C10 { get; set; }

    public int? C11 { get; set; }

    public int? C12 { get; set; }

    public int? C13 { get; set; }

    public int? C14 { get; set; }

    public int? C15 { get; set; }

    public int? C16 { get; set; }

    public int? C17 { get; set; }

    public int? C18 { get; set; }

    public int? C19 { get; set; }

    public int? C20 { get; set; }

    public int? C21 { get; set; }

    public int? C22 { get; set; }

    public int? C23 { get; set; }

    public int? C24 { get; set; }

    public int? C25 { get; set; }

    public int? C26 { get; set; }

    public int? C27 { get; set; }

    public int? C28 { get; set; }

    public int? C29 { get; set; }

    public int? C30 { get; set; }

    public int? C31 { get; set; }

    public int? C32 { get; set; }

    public int? C33 { get; set; }

    public int? C34 { get; set; }

    public int? C35 { get; set; }

    public int? C36 { get; set; }

    /// <summary>
    /// Rwvs, ModificadoPor and ModificadoFecha are the same trio found on the other movement
    /// tables.
    /// </summary>
    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }
}
