/*
 * Describes one stored answer as a mutable record: a template number and five string keys tie it
 * to an application, user, company, site and publication. Navigation properties reach its
 * company-site row and its keyword-answer rows.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// NO SE USA EN NINGUNA PARTE
/// </summary>
public partial class Mlrespuestas
{
    public int IdPlantilla { get; set; }

    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSede { get; set; } = null!;

    public string IdPublicacion { get; set; } = null!;

    public string Respuesta { get; set; } = null!;

    public int Mru { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual MldatosEmpresaSedes MldatosEmpresaSedes { get; set; } = null!;

    /// <summary>
    /// Starts as an empty list, so callers can add or enumerate without a null check.
    /// </summary>
    public virtual ICollection<MlpreguntasKeyWordsRespuestas> MlpreguntasKeyWordsRespuestas { get; set; } = new List<MlpreguntasKeyWordsRespuestas>();
}
