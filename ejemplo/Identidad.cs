// La parte del anfitrión (el servidor de identidad) que PribeBex.Srv deja fuera: ASP.NET Core Identity con
// ApplicationUser/ApplicationRole sobre un contexto EF propio, AppClaimsPrincipalFactory como fábrica del principal,
// y el alta de un usuario desde UsuarioInputModel.
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using PribeBex.Srv.Data.Entities;
using PribeBex.Srv.Models.Identity;
using PribeBex.Srv.Models.Paginas.Usuarios;

namespace TorraNex.Ejemplo;

/// <summary>Almacén de usuarios, roles, claims y bases de datos de cada usuario.</summary>
public class IdentidadDbContext : IdentityDbContext<ApplicationUser, ApplicationRole, Guid>
{
    public IdentidadDbContext(DbContextOptions<IdentidadDbContext> options) : base(options) { }

    public DbSet<ApplicationUserDatabase> ApplicationUserDatabases { get; set; } = null!;
}

public static class Identidad
{
    /// <summary>Los servicios de Identity sobre la base de datos de la cadena (SQL Server).</summary>
    public static ServiceProvider Servicios(string cadena)
    {
        var servicios = new ServiceCollection();
        servicios.AddLogging();
        servicios.AddDbContext<IdentidadDbContext>(o => o.UseSqlServer(cadena));
        servicios.AddIdentityCore<ApplicationUser>()
            .AddRoles<ApplicationRole>()
            .AddEntityFrameworkStores<IdentidadDbContext>()
            .AddClaimsPrincipalFactory<AppClaimsPrincipalFactory>();
        return servicios.BuildServiceProvider();
    }

    /// <summary>
    /// Da de alta al usuario como el servidor de identidad: UserName = Email, su contraseña, Roles() (creados si
    /// faltan), Claims() y la base de datos a la que tiene acceso. Si Identity rechaza el alta, no se crea nada.
    /// </summary>
    public static async Task<IdentityResult> CrearUsuario(IServiceProvider servicios, UsuarioInputModel modelo, string baseDeDatos)
    {
        var usuarios = servicios.GetRequiredService<UserManager<ApplicationUser>>();
        var roles = servicios.GetRequiredService<RoleManager<ApplicationRole>>();
        var usuario = new ApplicationUser
        {
            UserName = modelo.Email, Email = modelo.Email,
            Databases = [new ApplicationUserDatabase { Database = baseDeDatos }],
        };
        var resultado = await usuarios.CreateAsync(usuario, modelo.Password);
        if (!resultado.Succeeded) return resultado;

        foreach (var rol in modelo.Roles()!)
        {
            if (!await roles.RoleExistsAsync(rol))
                await roles.CreateAsync(new ApplicationRole { Name = rol });
        }
        resultado = await usuarios.AddToRolesAsync(usuario, modelo.Roles()!);
        return resultado.Succeeded ? await usuarios.AddClaimsAsync(usuario, modelo.Claims()!) : resultado;
    }
}
