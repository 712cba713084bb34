/*
 * Holds one account row: string identifiers, a description, an optional numeric type and bank id,
 * and the MovimientoCuenta entries linked to it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Cuentas
{
    public string IdCuenta { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public int? TipoCuenta { get; set; }

    public string? IdBanco { get; set; }

    public string IdCompania { get; set; } = null!;

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();
}
