/*
 * Represents one button of an area's button set. A button is either a folder or a button for one
 * item, and it may have an image. RutaDescargaImagen is rebuilt only from the FormatoUriImagen
 * setter. PunteroImagen must therefore already be set when the format is assigned; changing
 * PunteroImagen later leaves the old path in place. ItemUnidadInvCapaLista turns an item button
 * into a lookup key.
 */
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Utils.Cache;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public class Boton : ObservableObject, ICacheable
{
    public string IdAmbiente { get; set; }
    public int IdCategoria { get; set; }
    public int Padre { get; set; }
    public string TituloBoton { get; set; }
    public string DescripcionBoton { get; set; }

    public int? PunteroImagen { get; set; }
    /// <summary>
    /// A button counts as a folder when Item is null or when Item has no IdItem.
    /// </summary>
    public bool EsCarpeta => Item?.IdItem == null;
    public BotonItem Item { get; set; }
    /// <summary>
    /// The button is only usable when it has a category other than 0 and belongs to an area.
    /// </summary>
    public bool EsValido => IdCategoria != 0 && IdAmbiente != null;

    private string formatoUriImagen;
    
    public string FormatoUriImagen
    {
        get => formatoUriImagen;
        set {
            formatoUriImagen = value;
            AcomodarRutaDescargaImagen();
        }
    }

    /// <summary>
    /// Builds the path only when both the image pointer and the format exist, and clears it
    /// otherwise. It notifies in both cases so that bound views refresh. For example, format
    /// "img/{0}.png" with PunteroImagen 7 gives "img/7.png".
    /// </summary>
    private void AcomodarRutaDescargaImagen()
    {
        if (this.PunteroImagen.HasValue && formatoUriImagen != null)
        {
            rutaDescargaImagen = string.Format(formatoUriImagen, PunteroImagen.Value);
        }
        else
        {
            rutaDescargaImagen = null;
        }
        OnPropertyChanged(nameof(RutaDescargaImagen));
    }

    private string rutaDescargaImagen;
    public string RutaDescargaImagen => rutaDescargaImagen;
    
    public string ComanderaCopia { get; set; }
    public bool PriorizarComanderaAmbiente { get; set; } = false;
    public bool IncluirImpuestoEnPrecio { get; set; } = true;
    public string ComanderaPorDefecto { get; set; } = "DEF";
    public bool Habilitado { get; set; } = true;
    public Guid? VersionObjetoId { get; set; }

    /// <summary>
    /// Folders give null. Item buttons give a key made from the item's id, unit and price list.
    /// </summary>
    public ItemUnidadInvCapaLista? ItemUnidadInvCapaLista()
    {
        if (!EsCarpeta)
        {
            return new ItemUnidadInvCapaLista
            {
                Codigo = Item.IdItem,
                Unidad = Item.IdUnidad,
                ListaDePrecios = Item.IdLista
            };
        }

        return null;
    }
}
