using PribeBex.Base.Tipos;
using PribeBex.Prime.Models;

namespace PribeBex.Base.Utils.Texto;

/// <summary>
/// Texto de ancho fijo para tickets e impresoras de texto: cada método agrega líneas ya cortadas y
/// alineadas al <see cref="Ancho"/>, y devuelve el mismo objeto para encadenar llamadas.
/// </summary>
public class TextoPlano
{
    /// <summary>
    /// Una línea del texto; <see cref="Negrita"/> la resalta al imprimirla.
    /// </summary>
    public record Linea(string Texto, bool Negrita);

    /// <summary>
    /// Caracteres por línea; 32 es el ancho de un rollo de 58 mm.
    /// </summary>
    public int Ancho { get; set; } = 32;

    public List<Linea> Lineas { get; } = [];

    /// <summary>
    /// Verdadero mientras no se haya escrito ninguna línea con texto.
    /// </summary>
    public bool TextoVacio() => Lineas.All(l => string.IsNullOrWhiteSpace(l.Texto));

    public TextoPlano AgregarLineaVacia()
    {
        Lineas.Add(new Linea(string.Empty, false));
        return this;
    }

    /// <summary>
    /// Una raya horizontal de guiones a todo el ancho.
    /// </summary>
    public TextoPlano AgregarLineaHr()
    {
        Lineas.Add(new Linea(new string('-', Ancho), false));
        return this;
    }

    /// <summary>
    /// Agrega el texto partido en palabras a lo ancho; los saltos de línea del texto se respetan.
    /// </summary>
    public TextoPlano AgregarTexto(string? texto, AlineacionTexto alineacion = AlineacionTexto.Izquierda, bool negrita = false)
    {
        foreach (string renglon in Partir(texto ?? string.Empty, Ancho))
        {
            Lineas.Add(new Linea(Alinear(renglon, Ancho, alineacion), negrita));
        }
        return this;
    }

    /// <summary>
    /// Agrega el texto con un estilo: "b" lo escribe en negrita.
    /// </summary>
    public TextoPlano AgregarTexto(string? texto, string? estilo)
        => AgregarTexto(texto, AlineacionTexto.Izquierda, string.Equals(estilo, "b", StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Etiqueta y monto en una línea, el monto pegado al margen derecho con dos decimales y, si se
    /// da, el símbolo delante.
    /// </summary>
    /// <param name="esTotal">La línea va en negrita.</param>
    /// <param name="alineacionEtiqueta">Izquierda: la etiqueta en el margen izquierdo; Derecha: junto al monto.</param>
    /// <param name="soloEscribirEtiquetaMonto">El monto es una cantidad: sin símbolo y sin decimales de relleno.</param>
    /// <param name="construirCadenaCompacta">Si la etiqueta no cabe junto al monto se parte en líneas y el monto
    /// va con su último trozo; si es falso, el monto va solo en la línea siguiente.</param>
    public TextoPlano AgregarEtiquetaMonto(string? etiqueta, decimal? monto, bool esTotal = false,
        AlineacionTexto alineacionEtiqueta = AlineacionTexto.Izquierda, string? simbolo = null,
        bool soloEscribirEtiquetaMonto = false, bool construirCadenaCompacta = true)
    {
        string valor = monto is null
            ? string.Empty
            : soloEscribirEtiquetaMonto
                ? monto.Value.ToString("#,0.####")
                : string.IsNullOrWhiteSpace(simbolo) ? monto.Value.ToString("N2") : $"{simbolo} {monto.Value:N2}";
        return AgregarEtiquetaValor(etiqueta, valor, esTotal, alineacionEtiqueta, construirCadenaCompacta);
    }

    /// <summary>
    /// Igual que el monto con símbolo, tomando el código de moneda del modelo.
    /// </summary>
    public TextoPlano AgregarEtiquetaMonto(string? etiqueta, MontoModel monto, bool esTotal = false,
        AlineacionTexto alineacionEtiqueta = AlineacionTexto.Izquierda)
        => AgregarEtiquetaMonto(etiqueta, monto?.Monto, esTotal, alineacionEtiqueta, monto?.CodigoMoneda);

    public TextoPlano AgregarEtiquetaEntero(string? etiqueta, int valor, bool esTotal = false,
        AlineacionTexto alineacionEtiqueta = AlineacionTexto.Izquierda)
        => AgregarEtiquetaValor(etiqueta, valor.ToString("#,0"), esTotal, alineacionEtiqueta, true);

    /// <summary>
    /// La etiqueta en una columna a la izquierda y el texto a su derecha; si el texto es largo sigue
    /// en las líneas siguientes con la misma sangría, p. ej. "2  HAMBURGUESA" para cantidad y descripción.
    /// </summary>
    public TextoPlano AgregarEtiquetaTexto(string? etiqueta, string? texto)
    {
        string columna = (etiqueta ?? string.Empty) + "  ";
        if (columna.Length >= Ancho / 2)
        {
            AgregarTexto(etiqueta);
            return AgregarTexto(texto);
        }
        bool primera = true;
        foreach (string renglon in Partir(texto ?? string.Empty, Ancho - columna.Length))
        {
            Lineas.Add(new Linea((primera ? columna : new string(' ', columna.Length)) + renglon, false));
            primera = false;
        }
        return this;
    }

    public override string ToString() => string.Join(Environment.NewLine, Lineas.Select(l => l.Texto));

    private TextoPlano AgregarEtiquetaValor(string? etiqueta, string valor, bool negrita, AlineacionTexto alineacionEtiqueta, bool compacta)
    {
        // Un salto de línea dentro de la etiqueta deja las líneas previas por su cuenta.
        string[] partes = (etiqueta ?? string.Empty).Replace("\r\n", "\n").Split('\n');
        for (int i = 0; i < partes.Length - 1; i++)
        {
            AgregarTexto(partes[i], AlineacionTexto.Izquierda, negrita);
        }
        string ultima = partes[^1].Trim();
        if (alineacionEtiqueta == AlineacionTexto.Derecha && ultima.Length > 0)
        {
            ultima += ":";
        }

        int espacio = Ancho - valor.Length - 1;
        if (ultima.Length > espacio)
        {
            List<string> renglones = Partir(ultima, Ancho);
            ultima = compacta && renglones[^1].Length <= espacio ? renglones[^1] : string.Empty;
            renglones.Take(ultima.Length > 0 ? renglones.Count - 1 : renglones.Count).ToList()
                .ForEach(r => Lineas.Add(new Linea(r, negrita)));
        }

        string linea = alineacionEtiqueta == AlineacionTexto.Derecha
            ? $"{ultima} {valor}".Trim().PadLeft(Ancho)
            : ultima + valor.PadLeft(Ancho - ultima.Length);
        Lineas.Add(new Linea(linea, negrita));
        return this;
    }

    private static string Alinear(string texto, int ancho, AlineacionTexto alineacion)
    {
        return alineacion switch
        {
            AlineacionTexto.Derecha => texto.PadLeft(ancho),
            AlineacionTexto.Centro => texto.PadLeft(texto.Length + Math.Max(0, (ancho - texto.Length) / 2)),
            _ => texto
        };
    }

    /// <summary>
    /// Corta el texto en líneas de hasta <paramref name="ancho"/> caracteres por palabras; una palabra
    /// más larga que el ancho se corta en trozos.
    /// </summary>
    private static List<string> Partir(string texto, int ancho)
    {
        ancho = Math.Max(1, ancho);
        List<string> salida = [];
        foreach (string parrafo in texto.Replace("\r\n", "\n").Split('\n'))
        {
            string actual = string.Empty;
            foreach (string palabraEntera in parrafo.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                string palabra = palabraEntera;
                while (palabra.Length > ancho)
                {
                    if (actual.Length > 0)
                    {
                        salida.Add(actual);
                        actual = string.Empty;
                    }
                    salida.Add(palabra[..ancho]);
                    palabra = palabra[ancho..];
                }
                if (actual.Length == 0)
                    actual = palabra;
                else if (actual.Length + 1 + palabra.Length <= ancho)
                    actual += " " + palabra;
                else
                {
                    salida.Add(actual);
                    actual = palabra;
                }
            }
            salida.Add(actual);
        }
        return salida;
    }
}
