/*
 * Builds the claims identity for a signed-in user on top of the standard Identity factory. It
 * keeps the claims the base factory produces and appends one claim per role that the user manager
 * reports, under two claim types.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Options;
using System.Security.Claims;
using System.Threading.Tasks;

namespace PribeBex.Srv.Models.Identity;

public class AppClaimsPrincipalFactory : UserClaimsPrincipalFactory<ApplicationUser, ApplicationRole>
{
    public AppClaimsPrincipalFactory(UserManager<ApplicationUser> userManager,
        RoleManager<ApplicationRole> roleManager,
        IOptions<IdentityOptions> optionsAccessor)
        : base(userManager, roleManager, optionsAccessor)
    { }

    protected override async Task<ClaimsIdentity> GenerateClaimsAsync(ApplicationUser user)
    {
        var identity = await base.GenerateClaimsAsync(user);

        // Agregar los roles del usuario
        var userRoles = await UserManager.GetRolesAsync(user);
        foreach (var role in userRoles)
        {
            identity.AddClaim(new Claim(ClaimTypes.Role, role));

            // Each role gets a ClaimTypes.Role claim, and also a short "role" claim when that type
            // and value pair is not already present. Code reading either claim type therefore
            // finds the role.
            if (!identity.HasClaim(c => c.Type == "role" && c.Value == role))
                identity.AddClaim(new Claim("role", role));

        }
        return identity;
    }
}
