/*
 * Stores one named value for a customised concept. Tipo is a byte, and the value sits in one of
 * three fields: text, nullable number or nullable date.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaPersonalConceptosPersonalizadosValores
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPersonal { get; set; }

    public string IdConcepto { get; set; }

    public string IdValor { get; set; }

    /// <summary>
    /// Nothing here ties Tipo to the field that is filled, so several value fields, or none, can be
    /// set at once.
    /// </summary>
    public byte Tipo { get; set; }

    public string ValorTexto { get; set; }

    public decimal? ValorNumerico { get; set; }

    public DateTime? ValorFecha { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int IdContratacion { get; set; }

    public virtual NbeDefinicionesNominaPersonalConceptosPersonalizados NbeDefinicionesNominaPersonalConceptosPersonalizados { get; set; }
}
