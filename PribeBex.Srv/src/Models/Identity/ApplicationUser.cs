using PribeBex.Srv.Data.Entities;
using Microsoft.AspNetCore.Identity;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace PribeBex.Srv.Models.Identity;

/// <summary>
/// Usuario personalizado con ID Guid.
/// </summary>
public class ApplicationUser : IdentityUser<Guid>
{ 
    // Relación 1 → N con Database
    [InverseProperty(nameof(ApplicationUserDatabase.User))]
    public virtual ICollection<ApplicationUserDatabase> Databases { get; set; } = null!;
}
