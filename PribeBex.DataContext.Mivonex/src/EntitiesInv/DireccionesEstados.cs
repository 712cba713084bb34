/*
 * A state within a country, carrying IdPais and its own IdEstado, with a non-nullable country
 * reference and collections of its municipalities and client site addresses.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DireccionesEstados
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public string? Etiqueta { get; set; }

    /// <summary>
    /// Principal is a byte, so values from 0 to 255 fit.
    /// </summary>
    public byte Principal { get; set; }

    public string? Capital { get; set; }

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual ICollection<DireccionesMunicipios> DireccionesMunicipios { get; set; } = new List<DireccionesMunicipios>();

    public virtual DireccionesPaises IdPaisNavigation { get; set; } = null!;
}
