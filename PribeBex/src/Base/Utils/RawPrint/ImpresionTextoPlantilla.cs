using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using PribeBex.Base.Tipos;
using PribeBex.Base.Utils.Texto;

namespace PribeBex.Base.Utils.RawPrint;

/// <summary>
/// Llena una plantilla de texto con los renglones de un reporte.
/// <list type="bullet">
/// <item>Un campo es <c>{Propiedad}</c>, <c>{Propiedad,ancho}</c>, <c>{Propiedad:formato}</c> o
/// <c>{Propiedad,ancho:formato}</c>, como en string.Format (ancho negativo alinea a la izquierda).</item>
/// <item>Las líneas entre <c>[DETALLE]</c> y <c>[/DETALLE]</c> se repiten por renglón; las demás se llenan
/// con el primer renglón.</item>
/// <item>Una línea con campos que quedan todos vacíos no se escribe.</item>
/// <item>Al inicio de una línea, <c>[N]</c> la pone en negrita, <c>[C]</c> la centra y <c>[D]</c> la alinea a la derecha.</item>
/// </list>
/// El ancho del texto es el de la línea más larga de la plantilla, con un mínimo de 32.
/// </summary>
public partial class ImpresionTextoPlantilla(string plantilla, IEnumerable renglones)
{
    private const string InicioDetalle = "[DETALLE]";
    private const string FinDetalle = "[/DETALLE]";

    public string Plantilla { get; } = plantilla;

    public List<object> Renglones { get; } = renglones?.Cast<object>().ToList() ?? [];

    [GeneratedRegex(@"\{(?<campo>[A-Za-z_][A-Za-z0-9_]*)(,(?<ancho>-?\d+))?(:(?<formato>[^}]+))?\}")]
    private static partial Regex Campo();

    /// <summary>
    /// El texto de la plantilla llena; vacío si no hay renglones.
    /// </summary>
    public TextoPlano Generar()
    {
        var lineas = (Plantilla ?? string.Empty).Replace("\r\n", "\n").Split('\n');
        var texto = new TextoPlano { Ancho = Math.Max(32, lineas.Max(l => l.Length)) };
        if (Renglones.Count == 0)
        {
            return texto;
        }

        List<string>? detalle = null;
        foreach (string linea in lineas)
        {
            string marca = linea.Trim();
            if (marca.Equals(InicioDetalle, StringComparison.OrdinalIgnoreCase))
            {
                detalle = [];
            }
            else if (marca.Equals(FinDetalle, StringComparison.OrdinalIgnoreCase) && detalle is not null)
            {
                foreach (object renglon in Renglones)
                {
                    detalle.ForEach(d => EscribirLinea(texto, d, renglon));
                }
                detalle = null;
            }
            else if (detalle is not null)
            {
                detalle.Add(linea);
            }
            else
            {
                EscribirLinea(texto, linea, Renglones[0]);
            }
        }
        return texto;
    }

    private static void EscribirLinea(TextoPlano texto, string linea, object renglon)
    {
        bool negrita = false;
        var alineacion = AlineacionTexto.Izquierda;
        while (linea.Length >= 3 && linea[0] == '[' && linea[2] == ']')
        {
            switch (char.ToUpperInvariant(linea[1]))
            {
                case 'N': negrita = true; break;
                case 'C': alineacion = AlineacionTexto.Centro; break;
                case 'D': alineacion = AlineacionTexto.Derecha; break;
                default: goto fin;
            }
            linea = linea[3..];
        }
        fin:

        var campos = Campo().Matches(linea);
        bool algunValor = false;
        string llena = Campo().Replace(linea, m =>
        {
            string? valor = Valor(renglon, m);
            if (valor is null)
            {
                return m.Value;
            }
            algunValor |= valor.Trim().Length > 0;
            return valor;
        });
        if (campos.Count > 0 && !algunValor)
        {
            return;
        }
        if (alineacion == AlineacionTexto.Izquierda)
        {
            texto.Lineas.Add(new TextoPlano.Linea(llena.TrimEnd(), negrita));
        }
        else
        {
            texto.AgregarTexto(llena.Trim(), alineacion, negrita);
        }
    }

    /// <summary>
    /// El valor formateado del campo, o null si el renglón no tiene esa propiedad.
    /// </summary>
    private static string? Valor(object renglon, Match campo)
    {
        PropertyInfo? propiedad = renglon.GetType().GetProperty(campo.Groups["campo"].Value,
            BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (propiedad is null)
        {
            return null;
        }
        object? valor = propiedad.GetValue(renglon);
        string formato = campo.Groups["formato"].Value;
        string texto = valor switch
        {
            null => string.Empty,
            IFormattable f when formato.Length > 0 => f.ToString(formato, CultureInfo.CurrentCulture),
            _ => valor.ToString() ?? string.Empty
        };
        if (int.TryParse(campo.Groups["ancho"].Value, out int ancho))
        {
            texto = ancho < 0 ? texto.PadRight(-ancho) : texto.PadLeft(ancho);
        }
        return texto;
    }
}
