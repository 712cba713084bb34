/*
 * Records one deposit toward a stay: its date, who made it, its amount, and the cash movements
 * tied to it.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadiasAbonos
{
    public int Id { get; set; }

    public int IdEstadia { get; set; }

    public DateTime Fecha { get; set; }

    public string RealizadoPor { get; set; }

    public decimal Monto { get; set; }

    public virtual GaaEstadias IdEstadiaNavigation { get; set; }

    /// <summary>
    /// Both cash collections start empty, so a new deposit holds no movements until some are added.
    /// </summary>
    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCajaComplemento> MovimientoCajaComplemento { get; set; } = new List<MovimientoCajaComplemento>();
}
