using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace TorraNex.Autenticacion
{
    /// <summary>
    /// Filtro de clave de api: la petición pasa solo si trae la cabecera X-Api-Key con el valor del ajuste ApiKey.
    /// Sin ApiKey configurada no pasa ninguna.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class ApiKeyAuthFilter : Attribute, IAuthorizationFilter
    {
        public const string CabeceraApiKey = "X-Api-Key";
        public const string AjusteApiKey = "ApiKey";

        public void OnAuthorization(AuthorizationFilterContext context)
        {
            var configuracion = context.HttpContext.RequestServices.GetRequiredService<IConfiguration>();
            var claveEsperada = configuracion[AjusteApiKey];
            var claveRecibida = context.HttpContext.Request.Headers[CabeceraApiKey].ToString();

            bool claveOk = !string.IsNullOrWhiteSpace(claveEsperada) &&
                CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(claveEsperada), Encoding.UTF8.GetBytes(claveRecibida));
            if (!claveOk)
            {
                context.Result = new UnauthorizedResult();
            }
        }
    }
}
