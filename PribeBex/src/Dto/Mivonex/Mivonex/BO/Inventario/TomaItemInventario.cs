/*
 * Models an inventory count. TomaItemInventario holds an observable collection of item lines, and
 * each line carries company, site, deposit and key data, a location, a concurrency marker and the
 * counted quantity.
 */
using PribeBex.Base.Modelos.DB;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario
{
    public partial class TomaItemInventario : ObservableObject
    {
        /// <summary>
        /// The toolkit's source generator implements this partial property with change
        /// notification, so assigning a new collection notifies bindings; additions and removals
        /// inside it are reported by ObservableCollection itself.
        /// </summary>
        [ObservableProperty]
        public partial ObservableCollection<InfoItemTomaInventarioDetalles> Detalles { get; set; }
    }

    public partial class InfoItemTomaInventarioDetalles : Encabezados.InfoItemEncabezado
    {
        public int CodigoRegistro { get; set; }
        public Base.Modelos.Mivonex.BO.Inventario.TipoItem TipoItem { get; set; }
        public string Compania { get; set; }
        public string SedeCompania { get; set; }
        public string CodigoDeposito { get; set; }
        public Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves.ItemUnidadInvCapa Clave { get; set; }
        public SemaforoConcurrencia SemaforoConcurrencia { get; set; }
        /// <summary>
        /// Only items whose type is Articulo can be counted; every other type gives false.
        /// </summary>
        public bool PuedeContar => TipoItem == Base.Modelos.Mivonex.BO.Inventario.TipoItem.Articulo;
        /// <summary>
        /// Generated with change notification, so edits to the count refresh bound views.
        /// </summary>
        [ObservableProperty]
        public partial int CantidadContada { get; set; }

        public bool Valido { get; set; }
        public string Ubicacion { get; set; }
    }
}
