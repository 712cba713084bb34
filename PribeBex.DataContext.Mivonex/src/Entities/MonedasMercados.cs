/*
 * Names a market by a required text code and description; the account movements and sales that
 * point to it are reachable through two collections that start empty.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
///  Mercados de USD 
/// </summary>
public partial class MonedasMercados
{
    public string IdMercado { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
