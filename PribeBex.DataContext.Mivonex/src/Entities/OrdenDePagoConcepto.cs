/*
 * A payment order concept with a description, creator, creation time and an int Mru counter, plus
 * the OrdenDePago rows that use it, which start as an empty list.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenDePagoConcepto
{
    public int IdOrdenDePagoConcepto { get; set; }

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public int Mru { get; set; }

    public virtual ICollection<OrdenDePago> OrdenDePago { get; set; } = new List<OrdenDePago>();
}
