/*
 * A staff bonus type with a default decimal amount and the bonuses recorded under it, plus Rwvs
 * bytes and an optional modifier and date.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TipoBonificacionPersonal
{
    public string Id { get; set; }

    public string Descripcion { get; set; }

    public decimal MontoPredeterminado { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<BonificacionesPersonal> BonificacionesPersonal { get; set; } = new List<BonificacionesPersonal>();
}
