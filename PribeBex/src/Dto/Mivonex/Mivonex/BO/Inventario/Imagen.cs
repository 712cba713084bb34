/*
 * Describes an image for transfer: its module and origin, which default to an item sheet, an
 * origin code as text or as a number, and full and thumbnail binaries.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Imagenes;
using PribeBex.Base.Tipos.Media;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario
{
    public class Imagen
    {
        public string Modulo { get; set; } = "SYRETRO";
        public OrigenImagen Origen { get; set; } = OrigenImagen.OrigenImagenFichaItem;
        public string CodigoOrigenString { get; set; }
        public int CodigoOrigenN { get; set; }

        public BinariosImagen Contenido { get; set; }

        public BinariosImagen Thumbnail { get; set; }
    }
}
