/*
 * Holds one counted line for an item: warehouse code, unit, layer, quantity, size and title, and
 * whether the unit is the principal one.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario
{
    /// <summary>
    /// The properties are plain auto-properties, so changing them raises no change notification
    /// despite the ObservableObject base.
    /// </summary>
    public class ConteoRenglon : ObservableObject
    {
        public string CodigoAlmacen { get; set; }
        public string Unidad { get; set; }
        public string Capa { get; set; }
        public decimal Cantidad { get; set; }
        public int Talla { get; set; }
        public string Titulo { get; set; }
        public bool EsUnidadPrincipal { get; set; }
    }
}
