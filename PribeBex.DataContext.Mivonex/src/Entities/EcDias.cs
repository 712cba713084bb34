/*
 * A date with a passed flag, two further daily flags, a sale counter for that day, and the
 * GaaEstadiasNoches rows tied to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcDias
{
    public DateTime Fecha { get; set; }

    public bool Transcurrido { get; set; }

    public bool AwebseguridadActualizada { get; set; }

    public bool AlertaDiariaMensajeroEnviada { get; set; }

    public int CorrelativoVenta { get; set; }

    public virtual ICollection<GaaEstadiasNoches> GaaEstadiasNoches { get; set; } = new List<GaaEstadiasNoches>();
}
