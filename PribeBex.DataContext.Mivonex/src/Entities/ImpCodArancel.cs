/*
 * Holds a tariff code with its description and current rate, and the departments that use it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ImpCodArancel
{
    public string IdCodigoArancel { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public decimal TasaActual { get; set; }

    public virtual ICollection<Departamentos> Departamentos { get; set; } = new List<Departamentos>();
}
