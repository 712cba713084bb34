/*
 * Stores one titled Mensaje template with an int IdPlantilla under an IdAplicacion and IdUsuario
 * pair, with audit fields and a navigation to the Tokens row.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MlplantillasMensajes
{
    /// <summary>
    /// An IdPlantilla field also exists in MlpreguntasKeyWordsRespuestas, but there its navigation
    /// leads to Mlrespuestas, not to this class.
    /// </summary>
    public int IdPlantilla { get; set; }

    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public string Mensaje { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string Titulo { get; set; } = null!;

    public virtual Tokens Tokens { get; set; } = null!;
}
