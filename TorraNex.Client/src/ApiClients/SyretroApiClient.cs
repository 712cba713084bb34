using System.Net.Http.Json;
using PribeBex.Base.Modelos.Mivonex.BO.Environment;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Dto.Mivonex.Models.Primitivos;

namespace TorraNex.Client.ApiClients
{
    /// <summary>
    /// Cliente de la api del servidor TorraNex (mismo origen que la aplicación).
    /// </summary>
    public class SyretroApiClient
    {
        private readonly HttpClient _httpClient;

        public SyretroApiClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// POST api/environment/ServerInfo. Un estado http de error o una respuesta sin contenido lanza excepción.
        /// </summary>
        public async Task<ServerInfo> GetServerInfo()
        {
            using var respuesta = await _httpClient.PostAsJsonAsync("api/environment/ServerInfo", new RequestModelString());
            respuesta.EnsureSuccessStatusCode();

            var respuestaJson = await respuesta.Content.ReadFromJsonAsync<RespuestaJsonModel<ServerInfo>>();
            if (respuestaJson?.Contenido is not ServerInfo serverInfo)
            {
                throw new InvalidOperationException(string.Join(" ", respuestaJson?.Errores ?? []));
            }
            return serverInfo;
        }
    }
}
