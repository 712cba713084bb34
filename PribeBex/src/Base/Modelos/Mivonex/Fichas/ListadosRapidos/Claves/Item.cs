/*
 * Lookup keys for items, customers, staff and activities, built on ClaveBaseString and extended
 * step by step with unit, inventory, layer, price list and price data. The unit-level and
 * price-list-level keys override Titulo to build their display text from those extra fields.
 */
using PribeBex.Base.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using JsonIgnore = System.Text.Json.Serialization.JsonIgnoreAttribute;

namespace PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;

public class Item : ClaveBaseString
{
    public string CodigoMarca { get; set; }
    public string CodigoDepartamento { get; set; }
    public string CodigoClase { get; set; }
}

/// <summary>
/// A key only, distinct from the Cliente model in the Ventas namespace.
/// </summary>
public class Cliente : ClaveBaseString { }
public class ClientePaciente : Cliente
{
    public string CodigoPaciente { get; set; }
}
public class Personal : ClaveBaseString { }

public class Actividad : ClaveBaseString { }

public class ItemUnidad : Item
{
    public string Unidad { get; set; }
    public string NombreUnidad { get; set; }
    public string AbreviaturaUnidad { get; set; }

    public ModalidadCantidadItem ModalidadCantidadItem { get; set; }

    /// <summary>
    /// DEF in any case or a blank unit shows only Codigo; Codigo A1 with unit CJ gives "A1 (CJ)".
    /// </summary>
    public override string Titulo => string.Compare(Unidad, "DEF", true) == 0 || string.IsNullOrWhiteSpace(Unidad)
        ? Codigo :
        $"{Codigo} ({Unidad})";
}

public class ItemUnidadCostoInv : ItemUnidadInv
{
    public decimal CostoActual { get; set; }
}

public class ItemUnidadInv : ItemUnidad
{
    public string Inventario { get; set; }
}



/// <summary>
/// Derives from ItemUnidad, not ItemUnidadInv, so it declares its own Inventario.
/// </summary>
public class ItemUnidadInvCapa : ItemUnidad
{
    public string Inventario { get; set; }
    public string Capa { get; set; }
    public int? CodigoItemEnvasado { get; set; }
}

public class ItemUnidadInvCapaLista : ItemUnidadInvCapa
{
    public string ListaDePrecios { get; set; }
    public string ListaDePreciosTitulo { get; set; }
    public decimal? PrecioMasImpuesto { get; set; }


    /// <summary>
    /// Left out of System.Text.Json output because it is computed from the other fields.
    /// </summary>
    [JsonIgnore]
    public override string Titulo
    {
        get
        {
            var f = Constantes.EsDef(Capa);
            var u = Constantes.EsDef(Unidad);
            // Constantes.EsDef picks the template: both default hides Capa and Pres, and only Capa
            // default hides Capa. A default Unidad with a non-default Capa still uses the full
            // template.
            var plantilla =
                f && u ? "Inv: {1}, Lista: {4}" :
                f ? "Inv: {1}, Pres: {2}, Lista: {4}" :
                "Inv: {1}, Capa: {3}, Pres: {2}, Lista: {4}";
            return string.Format(plantilla, Codigo, Inventario, Unidad, Capa, ListaDePrecios);
        }
    }
}

public class ItemUnidadInvCapaPrecios : ItemUnidadInvCapa
{
    public BO.Ventas.PreciosItem PreciosItem { get; set; }
}
