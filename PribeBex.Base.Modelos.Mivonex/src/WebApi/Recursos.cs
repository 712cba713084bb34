using PribeBex.Base.Utils;
using PribeBex.Base.WebApi;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.WebApi
{
    /// <summary>
    /// En el proyecto PribeBex.Base.Modelos. tiene las clases para consumir la web api do la MIVONEX
    /// </summary>
    internal class Recursos
    {
        /// <summary>
        /// Consulta y carga los tokens desde la DB si falta alguno, retorna un booleano
        /// </summary>
        /// <param name="contextoDb"></param>
        /// <param name="webApiClient"></param>
        /// <param name="codigoUserId"></param>
        /// <param name="codigoAccessToken"></param>
        /// <param name="codigoRefreshToken"></param>
        /// <returns></returns>
        public static bool TokensCargadosOk(MivonexApiClientContext contextoDb, WebApiClientAsincrono webApiClient, ref string? codigoUserId, ref string? codigoAccessToken, ref string? codigoRefreshToken, bool forzar)
        {
            //consulta la aplicación desde el web api client
            if (webApiClient.UtilizaTokens)
            {
                // Works on local copies so the ref arguments are changed only when the whole set
                // of tokens is valid; on failure the caller keeps its previous values.
                string? accessToken = codigoAccessToken;
                string? refreshToken = codigoRefreshToken;
                string? userId = codigoUserId;
                bool ok = false;

                //si ya tiene tokens los retorna, pero no si se forza la actualización
                if (!forzar && accessToken != null && refreshToken != null && userId != null)
                {
                    ok = true;
                }
                else
                {
                    //busca los tokens en la base de datos
                    bool datosOk = false;
                    var query = contextoDb.Tokens.Where(x => x.IdAplicacion == webApiClient.NombreServicio && x.Activo == true);
                    if (!string.IsNullOrWhiteSpace(userId))
                    {
                        // Without a known user the query takes the first active record of the
                        // service; with one it is narrowed to that user.
                        query = query.Where(x => x.IdUsuario == userId);
                    }

                    // No ordering is applied, so if several active records match, which one is
                    // taken is not defined.
                    var registro = query.FirstOrDefault();
                    if (registro != null)
                    {
                        userId = registro.IdUsuario;
                        accessToken = Encriptor.Decrypt(registro.AccessToken);
                        refreshToken = Encriptor.Decrypt(registro.RefreshToken);
                        // A record counts only when both decrypted tokens are non-blank; a record
                        // with one missing token gives false.
                        datosOk = !string.IsNullOrWhiteSpace(accessToken) && !string.IsNullOrWhiteSpace(refreshToken);
                    }
                    ok = datosOk;

                }

                //asigna los valores al webApi
                if (ok)
                {
                    codigoAccessToken = accessToken;
                    codigoRefreshToken = refreshToken;
                    codigoUserId = userId;
                }

                return ok;
            }
            // Clients that do not use tokens always count as loaded, so callers can proceed
            // without checking.
            return true;
        }

        /// <summary>
        /// Guarda los valores de access token y refresh token en la base de datos
        /// </summary>
        /// <param name="webApiClient"></param>
        public static async Task<bool> GuardarTokens(MivonexApiClientContext contextoDb, WebApiClientAsincrono webApiClient, CancellationToken cancellationToken = default)
        {
            if (webApiClient.UtilizaTokens)
            {
                Tokens? registroTokens = await contextoDb.Tokens.FirstOrDefaultAsync(x => x.IdAplicacion == webApiClient.NombreServicio && x.IdUsuario == webApiClient.UserId, cancellationToken);
                // Remembered before the record is replaced, because after the assignment the null
                // check can no longer tell a new record from an existing one.
                bool esAlta = registroTokens == null;
                if (registroTokens == null)
                {
                    // The lookup does not filter on Activo, so an inactive record for the same
                    // user is updated in place and stays inactive.
                    registroTokens = new Tokens() { IdAplicacion = webApiClient.NombreServicio, IdUsuario = webApiClient.UserId, Activo = true, FechaCreacion = FechaDb.FechaActual(contextoDb), CreadoPor = "DEF" };
                }

                registroTokens.AccessToken = Encriptor.Encrypt(webApiClient.AccessToken);
                registroTokens.RefreshToken = Encriptor.Encrypt(webApiClient.RefreshToken);
                registroTokens.Titulo = webApiClient.TituloCuenta;
                if (esAlta)
                {
                    // Only new records are added; an existing one is already tracked by the
                    // context and is saved by SaveChangesAsync.
                    contextoDb.Tokens.Add(registroTokens);
                }

                await contextoDb.SaveChangesAsync(cancellationToken);

                return true;
            }

            return true;
        }

    }
}
