using Microsoft.AspNetCore.Identity;
using System;

namespace PribeBex.Srv.Models.Identity;

/// <summary>
/// Rol personalizado con ID Guid para coincidir con ApplicationUser.
/// </summary>
public class ApplicationRole : IdentityRole<Guid>
{
}
