/*
 * A sales route keyed by IdRuta, with byte flags and audit fields. It owns three collections of
 * dependent rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RutasVenta
{
    public string IdRuta { get; set; } = null!;
    /// <summary>
    /// Activa and Sistema are bytes, not bools, so any nonzero value counts only if callers test
    /// for it that way.
    /// </summary>
    public byte Activa { get; set; }
    public byte Sistema { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Each collection starts as an empty List, so a newly built route can be enumerated or added
    /// to without a null check.
    /// </summary>
    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();
    public virtual ICollection<EsquemasComisionesVentasBrutasRutas> EsquemasComisionesVentasBrutasRutas { get; set; } = new List<EsquemasComisionesVentasBrutasRutas>();
    public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSede { get; set; } = new List<PersonalCompaniaSede>();
}
