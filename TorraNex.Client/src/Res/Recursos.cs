/*
 * Opens embedded resources of the executing assembly by short key. The assembly is looked up once
 * and cached, and a failure is logged and yields null.
 */
using System.IO;

namespace TorraNex.Client.Res
{
    public static class Recursos
    {
        const string NamespaceRecursos = "TorraNex.Client.Res.{0}";
        private static System.Reflection.Assembly assembly;

        private static System.Reflection.Assembly EnsambladoActual()
        {
            // Lazy cache: later calls reuse the first lookup.
            if (assembly == null)
            {
                assembly = System.Reflection.Assembly.GetExecutingAssembly();
            }
            return assembly;
        }

        public static Stream ResourceStream(string clave)
        {
            try
            {
                var assemblyInfo = EnsambladoActual();

                assemblyInfo?.GetManifestResourceNames();

                // For example, clave "Logo.png" resolves to "TorraNex.Client.Res.Logo.png"; the
                // name must match exactly, including case.
                return assemblyInfo?.GetManifestResourceStream(string.Format(NamespaceRecursos, clave));
            }
            catch (Exception ex)
            {
                PribeBex.Base.Log.LogHandler.LogError(string.Format("Error al intentar recuperar recurso {0}", clave), ex);
            }
            // Reached only after a logged exception; an unmatched name returns null without
            // logging.
            return null;
        }
    }
}
