using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.Email.Proveedores.WebApiClients;
using PribeBex.DataContext.Mivonex;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;

namespace Backend.Tests.Modelos;

/// <summary>
/// Los tokens de Gmail que guarda un cliente los carga otro desde la base de datos (el envío de correo no está en
/// el primer commit).
/// </summary>
public class TokensGmailTests
{
    private static MivonexApiClientContext Api() => new MivonexApiClientContextFactory().GetContextDesdeCadenaAdo(BaseDatosPrueba.CadenaConexion);

    [Fact]
    public async Task Los_tokens_guardados_cifrados_los_carga_otro_cliente()
    {
        string usuario = BaseDatosPrueba.Codigo("G");
        await using (var api = Api())
        {
            var cliente = new GmailWebApiClientMivonex(api) { UserId = usuario, AccessToken = "acceso", RefreshToken = "refresco", TituloCuenta = "Correo" };
            Assert.True(await cliente.GuardarTokens());
        }

        await using var otra = Api();
        var nuevo = new GmailWebApiClientMivonex(otra) { UserId = usuario };
        Assert.True(await nuevo.TokensCargadosOk());
        Assert.Equal(("acceso", "refresco"), (nuevo.AccessToken, nuevo.RefreshToken));
        Assert.NotEqual("acceso", (await otra.Tokens.AsNoTracking().SingleAsync(t => t.IdUsuario == usuario)).AccessToken);
    }
}
