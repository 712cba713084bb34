/*
 * Defines one field of a document form: its label, position, type, whether it is required and its
 * maximum length, plus the OrdenDePagoCamposDocumentos rows tied to it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PlantillasDocumentosFormCampos
{
    /// <summary>
    /// Matches the Id of the owning PlantillasDocumentosForm reached through
    /// IdPlantillaDocumentosFormNavigation.
    /// </summary>
    public string IdPlantillaDocumentosForm { get; set; } = null!;

    public string IdCampo { get; set; } = null!;

    public string? Etiqueta { get; set; }

    public int Orden { get; set; }

    /// <summary>
    /// Resolved to a TiposCamposForm record through TipoNavigation.
    /// </summary>
    public int Tipo { get; set; }

    public bool Requerido { get; set; }

    public int LongitudMaxima { get; set; }

    public virtual ICollection<OrdenDePagoCamposDocumentos> OrdenDePagoCamposDocumentos { get; set; } = new List<OrdenDePagoCamposDocumentos>();

    public virtual PlantillasDocumentosForm IdPlantillaDocumentosFormNavigation { get; set; } = null!;

    public virtual TiposCamposForm TipoNavigation { get; set; } = null!;
}
