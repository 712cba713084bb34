
/*
 * Helpers decide from a quantity mode whether an item accepts fractional quantities and whether a
 * quantity counts as whole pieces. An inventory movement line builds a display text from its
 * quantity and item description. That text is cached: changing ItemDescripcion or Cant through the
 * generated observable properties clears the cache and raises a change notice for
 * DescripcionParaMostrar, so the next read rebuilds it. Subclasses that override
 * GenerarDescripcionParaMostrar with more parts must call LimpiarDescripcionParaMostrar whenever
 * those parts change.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario
{
    public static class Extensiones
    {
        /// <summary>
        /// True only for the two scale modes and Decimales; every other mode falls through to
        /// false.
        /// </summary>
        public static bool ItemPermiteDecimales(ModalidadCantidadItem modalidadCantidadItem)
        {
            switch (modalidadCantidadItem)
            {
                case ModalidadCantidadItem.BalanzaKg:
                case ModalidadCantidadItem.BalanzaLibras:
                case ModalidadCantidadItem.Decimales:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Passes the quantity through only for SiempreUno and Enteros; all other modes give null,
        /// and a null quantity stays null.
        /// </summary>
        public static decimal? CantidadPieza(ModalidadCantidadItem modalidadCantidadItem, decimal? cantidad)
        {
            switch (modalidadCantidadItem)
            {
                case ModalidadCantidadItem.SiempreUno:
                case ModalidadCantidadItem.Enteros:
                    return cantidad;
            }

            return null;
        }
    }

    public partial class RenglonMovimientoInventario : PribeBex.Dto.Mivonex.Mivonex.BO.RenglonBase<ItemUnidadInvCapaLista>
    {
        public string CodigoMonedaTransaccion { get; set; }

        public TasaDeCambio TasaDeCambioCosto { get; set; }

        /// <summary>
        /// Alias over the base Id, so setting either one changes the other.
        /// </summary>
        public int? IdMovimientoInventario { get => Id; set => Id = value; }
        public string TextoFechaHaceTiempo { get; set; }

        [ObservableProperty]
        private string _itemDescripcion;

        partial void OnItemDescripcionChanged(string value) => LimpiarDescripcionParaMostrar();

        public string IdDeposito { get; set; }

        [ObservableProperty]
        private decimal _cant;

        partial void OnCantChanged(decimal value) => LimpiarDescripcionParaMostrar();

        public decimal CostoUnitario { get; set; }

        /// <summary>
        /// Cache for DescripcionParaMostrar; null means the text must be rebuilt on the next read.
        /// </summary>
        private string _descripcionParaMostrar;
        protected void LimpiarDescripcionParaMostrar()
        {
            _descripcionParaMostrar = null;
            OnPropertyChanged(nameof(DescripcionParaMostrar));
        }

        /// <summary>
        /// Builds the text lazily and stores it; if the generator returns null, nothing is cached
        /// and the generator runs again on each read.
        /// </summary>
        public string DescripcionParaMostrar => _descripcionParaMostrar ?? (_descripcionParaMostrar = GenerarDescripcionParaMostrar());

        protected virtual string GenerarDescripcionParaMostrar()
        {
            // The #.#### format keeps at most four decimals and drops trailing zeros, so Cant 2.5
            // prints as "2.5". A zero quantity prints no digits, leaving only a leading space
            // before the description.
            return $"{Cant:#.####} {ItemDescripcion}";
        }

        public override string ToString()
        {
            // Falls back to the default object text only when the generator produced null.
            return DescripcionParaMostrar ?? base.ToString();
        }
    }
}
