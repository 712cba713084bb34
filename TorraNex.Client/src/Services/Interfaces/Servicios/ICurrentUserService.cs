namespace TorraNex.Client.Services.Interfaces.Servicios
{
    public interface ICurrentUserService
    {
    }
}
