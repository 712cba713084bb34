/*
 * Holds one parish-level address row, identified by country, state, municipality and parish codes.
 * It links the row to the client-site and company-site addresses that use it and to its
 * DireccionesMunicipios record.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DireccionesParroquias
{
    public string IdPais { get; set; }

    public string IdEstado { get; set; }

    public string IdMunicipio { get; set; }

    public string IdParroquia { get; set; }

    public string Nombre { get; set; }

    public string Zp { get; set; }

    public string Etiqueta { get; set; }

    /// <summary>
    /// Principal is a byte, not a bool, so values other than 0 and 1 can be stored; tests on it
    /// should not assume only two values.
    /// </summary>
    public byte Principal { get; set; }

    public string Capital { get; set; }

    public bool TieneCapitalDiferente { get; set; }

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();

    public virtual DireccionesMunicipios DireccionesMunicipios { get; set; }
}
