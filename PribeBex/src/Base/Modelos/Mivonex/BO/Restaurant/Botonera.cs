/*
 * A button set identified by Codigo. Ruta is the path of buttons walked so far, and its last entry
 * is the current button. The image format is pushed to every button, and each button rebuilds its
 * own image path from it.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public class Botonera
{
    public string Codigo { get; set; }
	public List<Boton> Ruta { get; set; }
	public Boton? BotonActual => Ruta?.LastOrDefault();
	public List<Boton> Botones { get; set; }

    public void EstablecerFormatoUriImagen(string formatoUriImagen)
    {
        // Does nothing when there are no buttons or the format is blank, so existing image paths
        // stay as they are.
        if (Botones?.Count > 0 && !string.IsNullOrWhiteSpace(formatoUriImagen))
        {
            foreach (var boton in Botones.ToList())
            {
                boton.FormatoUriImagen = formatoUriImagen;
            }
        }
    }

    public override bool Equals(object? obj)
    {
        // When the object is not a Botonera, equality falls back to reference equality.
        return (obj as Botonera)?.Codigo.Equals(Codigo) ?? base.Equals(obj);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}
