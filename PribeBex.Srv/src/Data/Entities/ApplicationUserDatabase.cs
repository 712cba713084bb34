using PribeBex.Srv.Models.Identity;
using System.ComponentModel.DataAnnotations.Schema;

namespace PribeBex.Srv.Data.Entities;

/// <summary>
/// Base de datos a la que tiene acceso un usuario (N por usuario).
/// </summary>
public class ApplicationUserDatabase
{
    public int Id { get; set; }

    public Guid UserId { get; set; }

    /// <summary>
    /// Nombre de la base de datos.
    /// </summary>
    public string Database { get; set; } = null!;

    [ForeignKey(nameof(UserId))]
    [InverseProperty(nameof(ApplicationUser.Databases))]
    public virtual ApplicationUser User { get; set; } = null!;
}
