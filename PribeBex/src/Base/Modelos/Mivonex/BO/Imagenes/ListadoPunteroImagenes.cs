/*
 * Pairs an image origin with integer pointers. Numero counts them and is zero when the list is
 * null.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Imagenes;

public class ListadoPunteroImagenes
{
    public OrigenImagen Origen { get; set; }

    public List<int> Punteros { get; set; }

    public int Numero => Punteros?.Count ?? 0;
}
