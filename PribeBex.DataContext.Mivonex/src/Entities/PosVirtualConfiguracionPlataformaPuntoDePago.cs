/*
 * Configures one virtual POS point of payment on a platform for a company site, currency, channel
 * and operation. The first three ids tie it to its PosVirtualConfiguracionPlataforma, while
 * IdPosVirtual and IdFormaDePago tie it to PosVirtualPuntoDePago; it carries its own set of
 * credential, token, route and company and branch code fields, plus a device code.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PosVirtualConfiguracionPlataformaPuntoDePago
{
    public string IdPlataforma { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public string IdPosVirtual { get; set; } = null!;

    public string IdFormaDePago { get; set; } = null!;

    public string IdMoneda { get; set; } = null!;

    public int Canal { get; set; }

    public int Operacion { get; set; }

    public bool Activo { get; set; }

    public string? ClientId { get; set; }

    public string? ClientSecret { get; set; }

    public string? AccessToken { get; set; }

    public string? RefreshToken { get; set; }

    public string? RutaApi { get; set; }

    public string? CodigoEmpresa { get; set; }

    public string? CodigoSucursal { get; set; }

    public string? CodigoDispositivo { get; set; }

    public virtual PosVirtualCanales CanalNavigation { get; set; } = null!;

    public virtual Monedas IdMonedaNavigation { get; set; } = null!;

    public virtual PosVirtualConfiguracionPlataforma PosVirtualConfiguracionPlataforma { get; set; } = null!;

    public virtual PosVirtualPuntoDePago PosVirtualPuntoDePago { get; set; } = null!;
}
