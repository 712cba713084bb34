/*
 * Wraps ASP.NET Core's built-in authorization result handling with logging. For each authorization
 * decision it logs the endpoint name, the type names of the policy's requirements, the endpoint's
 * authorize metadata and whether authorization succeeded. On failure it adds a debug entry with
 * the challenge and forbid flags. It then passes everything to the built-in handler, so the
 * response itself is produced there.
 */
using TorraNex.Client.Layout;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authorization.Policy;

namespace TorraNex
{
    public class LoggingAuthorizationMiddlewareResultHandler
      : IAuthorizationMiddlewareResultHandler
    {
        /// <summary>
        /// Built-in handler that does the actual challenge, forbid or pass-through after the
        /// logging is done.
        /// </summary>
        private readonly AuthorizationMiddlewareResultHandler _defaultHandler = new();
        private readonly ILogger<LoggingAuthorizationMiddlewareResultHandler> _logger;

        public LoggingAuthorizationMiddlewareResultHandler(
          ILogger<LoggingAuthorizationMiddlewareResultHandler> logger)
        {
            _logger = logger;
        }

        public async Task HandleAsync(
          RequestDelegate next,
          HttpContext context,
          AuthorizationPolicy policy,
          PolicyAuthorizationResult authorizeResult)
        {
            var endpoint = context.GetEndpoint();
            // Uses a placeholder when no endpoint was matched, so the log entry still has a name.
            var endpointName = endpoint?.DisplayName ?? "<no-endpoint>";

            var policyRequirements = policy?
                .Requirements?
                .Select(r => r.GetType().Name)
                .ToArray() ?? Array.Empty<string>();

            var authorizeData = endpoint?.Metadata.GetOrderedMetadata<IAuthorizeData>() ?? Enumerable.Empty<IAuthorizeData>();
            var authorizeDataSummary = authorizeData
                .Select(a => new { a.Policy, a.Roles, a.AuthenticationSchemes })
                .ToArray();

            _logger.LogInformation(
              "Authorization check for endpoint {Endpoint}. PolicyRequirements={PolicyRequirements}, AuthorizeData={AuthorizeData}, ResultSucceeded={Succeeded}",
              endpointName,
              policyRequirements,
              authorizeDataSummary,
              authorizeResult?.Succeeded ?? false);

            // Comparing to false rather than negating means a null result skips this debug entry.
            if (authorizeResult?.Succeeded == false)
            {
                _logger.LogDebug(
                  "Authorization failed for endpoint {Endpoint}. IsChallenged={Challenged}, IsForbidden={Forbidden}",
                  endpointName, authorizeResult?.Challenged ?? false, authorizeResult?.Forbidden ?? false);
            }

            // call the default implementation so behavior (challenge/forbid) remains identical
            await _defaultHandler.HandleAsync(next, context, policy, authorizeResult);
        }
    }
}
