using PribeBex.Base.Modelos.Mivonex.BO.Environment;

namespace TorraNex.Client.Services
{
    public interface IEnvironmentService
    {
        ServerInfo ServerInfo { get; }
        string TituloPagina { get; }
        Task<bool> AsegurarServerInfo();
        void SeleccionarEmpresa(CompaniaSede? companiaSede);
    }
}
