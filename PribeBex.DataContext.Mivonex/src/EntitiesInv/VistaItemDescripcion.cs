#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    /// <summary>
    /// Read-only view row giving the display descriptions and the VAT rate code for an item. Its
    /// meaning depends on the view definition in the database, not on this class. Keep property
    /// names and types matched to the view's columns.
    /// </summary>
    public class VistaItemDescripcion
    {
        /// <summary>
        /// Item code. A null or unknown item returns no row rather than empty descriptions.
        /// </summary>
        public string IdItem { get; set; }

        /// <summary>
        /// indica si el artículo tiene o no titulo/contenido 01
        /// </summary>
        public bool? TieneTituloContenido { get; set; }

        /// <summary>
        /// titulo/contenido para mostrarse en step 1, obtenidos por el artículo o por la descripcion predeterminada si el artículo no tiene título
        /// </summary>
        public string TituloContenido01 { get; set; }

        /// <summary>
        /// giftcard: 
        /// 1) si el ítem no es giftcard retorna null
        /// 2) si el item es giftcard normal retorna el plantillaGiftcard
        /// 3) si el item es giftcard de cuenta predeterminada retorna cadena vacía
        /// </summary>
        public string DescripcionItem01 { get; set; }

        /// <summary>
        /// giftcard: TextoEspecialParaCopiarAlMensajeGiftcardEnStep1
        /// </summary>
        public string DescripcionItem02 { get; set; }

        /// <summary>
        /// giftcard: TextoAciertePlanParaCopiarAlMensajeGiftcardEnStep1
        /// </summary>
        public string DescripcionItem03 { get; set; }

        /// <summary>
        /// giftcard: DEPRECATED
        /// </summary>
        public string DescripcionItem04 { get; set; }

        /// <summary>
        /// Codigo de la alicuota de iva en la tabla tipoAlicuota
        /// </summary>
        public string AlicuotaIva { get; set; }

        /// <summary>
        /// Abreviatura de la Alicuota de iva en la tabla tipoAlicuota
        /// </summary>
        public string AbreviaturaAlicuotaIva { get; set; }
    }
}
