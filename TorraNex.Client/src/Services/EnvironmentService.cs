/*
 * Caches server information fetched through the API client and keeps a page title read from
 * configuration, falling back to a fixed default. ServerInfo stays null until AsegurarServerInfo
 * has run, and SeleccionarEmpresa writes the chosen company-site into that cached info.
 */
using TorraNex.Client.ApiClients;
using PribeBex.Base.Modelos.Mivonex.BO.Environment;
using Microsoft.Extensions.Configuration;

namespace TorraNex.Client.Services
{
    public class EnvironmentService : IEnvironmentService
    {
        private SyretroApiClient _remoteApiClient;
        private ServerInfo? _serverInfo;
        public ServerInfo ServerInfo => _serverInfo;
        public string TituloPagina { get; } = "Syretro";

        public EnvironmentService(SyretroApiClient remoteApiClient, IConfiguration configuration)
        {
            this._remoteApiClient = remoteApiClient;
            this.TituloPagina = configuration["AppSettings:PaginaWeb:Titulo"] ?? this.TituloPagina;
        }

        public async Task<bool> AsegurarServerInfo()
        {
            // A cached success skips the call, and any fetched result returns true. After a
            // failure the stored info is built from the exception, so a later call fetches again
            // unless that info reports CargadoOk.
            if (_serverInfo?.CargadoOk == true)
            {
                return true;
            }
            try
            {
                var serverInfo = await _remoteApiClient.GetServerInfo();
                _serverInfo = serverInfo;
                return true;
            }
            catch (Exception ex)
            {
                _serverInfo = new ServerInfo(ex);
            }
            return false;
        }

        public void SeleccionarEmpresa(CompaniaSede? companiaSede)
        {
            if (companiaSede is CompaniaSede companiaSedeNoNull)
            {
                // This null-conditional assignment is skipped when any link in the chain is null.
                ServerInfo?.Caps?.CompaniasSedes?.Seleccionado = companiaSedeNoNull;
            }
        }
    }
}
