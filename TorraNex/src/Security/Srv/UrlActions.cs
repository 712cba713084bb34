namespace TorraNex.Security.Srv
{
    public static class UrlActions
    {
        /// <summary>
        /// True para una ruta local de la aplicación ("/x" o "~/x"), false para urls absolutas o "//host" y "/\host",
        /// que el navegador lleva a otro sitio (evita redirecciones abiertas).
        /// </summary>
        public static bool IsLocalUrl(string? url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            if (url[0] == '/')
            {
                // "/" solo, o "/" seguido de algo que no sea "/" ni "\".
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\' && !TieneCaracterDeControl(url.AsSpan(1)));
            }

            if (url[0] == '~' && url.Length > 1 && url[1] == '/')
            {
                return url.Length == 2 || (url[2] != '/' && url[2] != '\\' && !TieneCaracterDeControl(url.AsSpan(2)));
            }

            return false;
        }

        private static bool TieneCaracterDeControl(ReadOnlySpan<char> texto)
        {
            foreach (var caracter in texto)
            {
                if (char.IsControl(caracter))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
