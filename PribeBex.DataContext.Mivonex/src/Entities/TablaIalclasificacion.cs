/*
 * A classification row with an integer key, a byte flag, a decimal MaximoGl and a description;
 * many departments point to it.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaIalclasificacion
{
    public int IdValor { get; set; }

    public byte ProduccionNacional { get; set; }

    public decimal MaximoGl { get; set; }

    public string Descripcion { get; set; }

    public virtual ICollection<Departamentos> Departamentos { get; set; } = new List<Departamentos>();
}
