/*
 * A state in the Direcciones address tree, identified by IdPais and IdEstado, linking up to its
 * country and down to its municipalities, and listing client site addresses that use it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DireccionesEstados
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public string? Etiqueta { get; set; }

    public byte Principal { get; set; }

    public string? Capital { get; set; }

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual ICollection<DireccionesMunicipios> DireccionesMunicipios { get; set; } = new List<DireccionesMunicipios>();

    public virtual DireccionesPaises IdPaisNavigation { get; set; } = null!;
}
