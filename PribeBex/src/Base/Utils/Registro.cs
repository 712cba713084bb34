using System.Text.Json;

namespace PribeBex.Base.Utils;

/// <summary>
/// Stand-in for the Windows registry (HKEY_CURRENT_USER\Software\{aplicación}\...), which this server's Linux lacks.
/// Each branch is a folder under <see cref="RutaBase"/> and its values a JSON file in it, so a value written once
/// (such as the workstation id of EstacionDeTrabajo) is read back on later runs.
/// </summary>
public static class Registro
{
    private const string ArchivoValores = "valores.json";

    /// <summary>
    /// Carpeta raíz: la variable de entorno PRIBEBEX_REGISTRO o {ApplicationData}/PribeBex/Registro.
    /// </summary>
    public static string RutaBase { get; set; } = Environment.GetEnvironmentVariable("PRIBEBEX_REGISTRO")
        ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "PribeBex", "Registro");

    /// <summary>
    /// Rama de la aplicación; con <paramref name="escritura"/> se crea si falta. Null si no existe o no se puede abrir.
    /// </summary>
    public static RamaRegistro? RamaAplicacion(string aplicacion, bool escritura) => AbrirRama(Path.Combine(RutaBase, aplicacion), escritura);

    /// <summary>
    /// Subrama <paramref name="nombre"/> de <paramref name="rama"/>, creada si falta cuando hay escritura.
    /// </summary>
    public static RamaRegistro? AsegurarRamaExiste(RamaRegistro rama, string nombre, bool escritura) => AbrirRama(Path.Combine(rama.Ruta, nombre), escritura);

    private static RamaRegistro? AbrirRama(string ruta, bool escritura)
    {
        try
        {
            if (escritura) Directory.CreateDirectory(ruta);
            return Directory.Exists(ruta) ? new RamaRegistro(ruta, escritura) : null;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            return null;
        }
    }

    /// <summary>
    /// Una rama: sus valores son textos con nombre, como los REG_SZ de una clave del registro.
    /// </summary>
    public class RamaRegistro
    {
        private readonly bool _escritura;

        internal RamaRegistro(string ruta, bool escritura)
        {
            Ruta = ruta;
            _escritura = escritura;
        }

        public string Ruta { get; }

        private Dictionary<string, string> Leer()
        {
            var archivo = Path.Combine(Ruta, ArchivoValores);
            return File.Exists(archivo) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(archivo)) ?? [] : [];
        }

        public string[] GetValueNames() => [.. Leer().Keys];

        public object? GetValue(string nombre) => Leer().TryGetValue(nombre, out var valor) ? valor : null;

        public void SetValue(string nombre, object valor)
        {
            if (!_escritura) throw new UnauthorizedAccessException($"La rama {Ruta} se abrió sin escritura");
            var valores = Leer();
            valores[nombre] = Convert.ToString(valor) ?? string.Empty;
            File.WriteAllText(Path.Combine(Ruta, ArchivoValores), JsonSerializer.Serialize(valores));
        }
    }
}
