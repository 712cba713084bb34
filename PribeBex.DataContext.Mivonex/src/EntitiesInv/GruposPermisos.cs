/*
 * Stores three group names per row; the class declares no Id property and no navigation.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class GruposPermisos
{
    public string GrupoPunto { get; set; }

    public string GrupoOrigen { get; set; }

    public string GrupoDelegado { get; set; }
}
