/*
 * Builds the ServerInfo a client receives at start-up: the database instance, capability counts,
 * the company/branch pairs the user may choose from, the user's profile and their workspaces.
 * GenerarServerInfo first checks that an InstanciaDb row and a CompaniasSede row exist, and
 * returns null if either is missing. It then reads counts and flags from the inventory context,
 * and loads every company/branch with its decrypted names. It narrows that list using the user's
 * assignments, taken from Puntos or CompaniasUsuarios depending on the cloud flag.
 * ListadoCompaniasSede builds the same mapping on its own, with its own filtering rule.
 */
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Utils;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.EntityFrameworkCore;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using CompaniasSede = PribeBex.DataContext.Mivonex.EntitiesSecurity.CompaniasSede;
using FechaDb = PribeBex.DataContext.Mivonex.EntitiesSecurity.FechaDb;
using InstanciaDb = PribeBex.DataContext.Mivonex.EntitiesSecurity.InstanciaDb;

namespace PribeBex.Base.Modelos.Mivonex.BO.Environment;

public static class EnvironmentFactory
{
    /// <summary>
    /// When both lookups succeed, the result always has CargadoOk set to true. All queries are
    /// awaited one after another on the two contexts, so neither context is used by two operations
    /// at once.
    /// </summary>
    public static async Task<ServerInfo?> GenerarServerInfo(MivonexSecurityContext securityContext, MivonexInvContext invContext,
         UsuarioDbMivonex usuario, string nombreModulo)
    {
        InstanciaDb? registroInstanciaDb = await securityContext.InstanciaDb.FirstOrDefaultAsync();
        if (registroInstanciaDb is not null)
        {
            // This first row is used only as an existence check and as the source of the country
            // code, which is the IdPais of its company.
            CompaniasSede? registroCs = await securityContext.CompaniasSede.Include(c=>c.IdCompaniaNavigation).FirstOrDefaultAsync();
            if (registroCs is not null)
            {
                ServerInfo salida = new ServerInfo
                {
                    InstanciaDb = registroInstanciaDb.InstanciaDb1,
                    Desde = FechaDb.FechaActual(securityContext),
                    Dias = 365,
                    CodigoPais = registroCs.IdCompaniaNavigation.IdPais,
                    Modulo = nombreModulo,
                    Caps = new(),
                    CargadoOk = true,
                };
                
                // Each Cap wraps a plain row count; for example, 3 Depositos rows give Cap(3) for
                // Almacenes.
                int cantDep = await invContext.Depositos.CountAsync();
                salida.Caps.Almacenes = new Cap(cantDep);

                int cantInv = await invContext.Inventarios.CountAsync();
                salida.Caps.Inventarios = new Cap(cantInv);

                int cantLdp = await invContext.ListaDePrecios.CountAsync();
                salida.Caps.ListasDePrecios = new Cap(cantLdp);

                // True as soon as any item-unit layer has a code other than "DEF".
                salida.Caps.VariasCapas = await invContext.ItemsUnidadesInvCapas.AnyAsync(c =>
                    c.ItemCapaCodigo != "DEF");

                // True when any item-unit row has EsPrincipal equal to 0.
                salida.Caps.VariasUnidades =
                    await invContext.ItemsUnidades.AnyAsync(c => c.EsPrincipal == 0);

                salida.Caps.CompaniasSedes = new();

                // Whether a Valores row with IdVariable "AWEB" exists decides which table
                // restricts the branch list further down.
                salida.Caps.EsServidorNube =
                    await invContext.Valores.AnyAsync(v => v.IdVariable == "AWEB");
                
                // This second query loads all company/branch rows with their company and inventory
                // navigations; registroCs is not reused.
                var compSedes = await securityContext.CompaniasSede
                    .Include(c => c.IdCompaniaNavigation)
                    .Include(i => i.InvNavigation)
                    .ToListAsync();
                
                // Company and branch descriptions are stored encrypted and are decrypted here. A
                // branch coded "DEF" gets a null NombreSede, whereas ListadoCompaniasSede names
                // the same case "Principal".
                salida.Caps.CompaniasSedes.Elementos = compSedes
                    .Select(cs => new CompaniaSede
                    {
                        CodigoCompania = cs.IdCompania,
                        CodigoSede = cs.IdCompaniaSede,

                        CodigoInventario = cs.Inv,
                        NombreInventario = cs.InvNavigation.Descripcion,

                        CodigoGrupo = cs.Grupo,
                        NombreGrupo = cs.Grupo,

                        NombreCompania = Encriptor.Decrypt(cs.IdCompaniaNavigation.Descripcion) ,
                        NombreSede = cs.IdCompaniaSede == "DEF" ? null : Encriptor.Decrypt(cs.Descripcion)
                    })
                    .ToList();

                // Seleccionado is first set before filtering; each filtering path below resets it
                // to the first remaining branch.
                salida.Caps.CompaniasSedes.Seleccionado = salida.Caps.CompaniasSedes.Elementos
                    .FirstOrDefault();



                //filtro para usuarios restringidos
                if (salida.Caps.EsServidorNube)
                {
                    // Finds the Puntos rows whose IdUsuario collection contains the user's login.
                    var listadoPuntos = await securityContext.Puntos
                        .Where(u => u.IdUsuario.Any(a => a.IdUsuario == usuario.Login)).ToListAsync();
                    // If the user has no points, the full list and its first-element selection are
                    // left unchanged.
                    if (listadoPuntos?.Any() ?? false)
                    {
                        // Keeps a branch only if some point matches both its company code and its
                        // branch code; for example, a single point (A, A.1) leaves only that pair.
                        salida.Caps.CompaniasSedes.Elementos = salida.Caps.CompaniasSedes.Elementos.Where(p =>
                                listadoPuntos?.Any(a => p.CodigoCompania == a.IdCompania && p.CodigoSede == a.IdSedeCompania) ==
                                true)
                            .ToList();
                        salida.Caps.CompaniasSedes.Seleccionado = salida.Caps.CompaniasSedes.Elementos
                            .FirstOrDefault();
                    }
                }
                else
                {
                    // Outside the cloud path, the restriction comes from CompaniasUsuarios rows
                    // for the login.
                    var listadoCs = await securityContext.CompaniasUsuarios.Where(c => c.IdUsuario == usuario.Login).ToListAsync();
                    if (listadoCs?.Any() ?? false)
                    {
                        salida.Caps.CompaniasSedes.Elementos = salida.Caps.CompaniasSedes.Elementos
                            .Where(p =>
                                listadoCs?.Any(a => p.CodigoCompania == a.IdCompania && p.CodigoSede == a.IdSedeCompania) ==
                                true)
                            .ToList();
                        salida.Caps.CompaniasSedes.Seleccionado = salida.Caps.CompaniasSedes.Elementos
                            .FirstOrDefault();
                    }
                    else
                    {
                        // With no assignments, the list is narrowed to TEMM/TEMM.PPAL only if that
                        // pair exists; otherwise every branch stays available.
                        if (salida.Caps.CompaniasSedes.Elementos.Any(p => p.CodigoCompania == "TEMM" && p.CodigoSede == "TEMM.PPAL"))
                        {
                            salida.Caps.CompaniasSedes.Elementos = salida.Caps.CompaniasSedes.Elementos
                                .Where(p =>
                                    p.CodigoCompania == "TEMM" && p.CodigoSede == "TEMM.PPAL")
                                .ToList();
                        }

                        salida.Caps.CompaniasSedes.Seleccionado = salida.Caps.CompaniasSedes.Elementos
                            .FirstOrDefault();
                    }
                }

                // Whenever HayUno holds, Seleccionado is set again to the first element.
                if (salida.Caps.CompaniasSedes.HayUno)
                {
                    salida.Caps.CompaniasSedes.Seleccionado = salida.Caps.CompaniasSedes.Elementos
                                                             .First();
                }
                

                // An authenticated user gets a full profile. TieneUsuarioRegistrado is the inverse
                // of EsAnonimo.
                if (usuario?.Autenticado ?? false)
                {
                    salida.UsuarioLogueado = new UsuarioLogueado()
                    {
                        Id = usuario.Login,
                        Email =  usuario.ClaimEmail,
                        Autenticado = true,
                        NombreCompleto = usuario.NombreCompleto,
                        ClienteAsignado = usuario.ClienteAsignado,
                        ProveedorAsignado = usuario.ProveedorAsignado,
                        TerceroAsignado =  usuario.TerceroAsignado,
                        TieneUsuarioRegistrado = !usuario.EsAnonimo,
                        RecibeReporteGerencial = usuario.RecibeReporteGerencial,
                    }; 
                }
                else
                {
                    // Any other user is shown as "Invitado", and only the email is copied.
                    salida.UsuarioLogueado = new UsuarioLogueado()
                    {
                        NombreCompleto =  "Invitado",
                        Email = usuario.ClaimEmail
                    }; 
                }

                // For users who are not authenticated this is null, because the workspace method
                // returns null for them.
                salida.WorkSpaces = await ProcesoContexto_ListadoWorkspaces(securityContext, usuario, nombreModulo);
                
                
                
                return salida;
            }    
            
        }
        return null;
    }
    
    
    /// <summary>
    /// Returns null unless the user is authenticated. Otherwise it returns one Workspace per
    /// GruposAreaDeTrabajo row that matches the user's group and the module, each with the current
    /// database date as Desde and 365 as Dias. The list is empty when no row matches.
    /// </summary>
    public static async Task<List<Workspace>?> ProcesoContexto_ListadoWorkspaces(MivonexSecurityContext e, 
        UsuarioDbMivonex usuario, string nombreModulo)
    {
        if (usuario?.Autenticado ?? false)
        {
            var wsDb = await e.GruposAreaDeTrabajo.Where(g => g.IdGrupo ==  usuario.Grupo && g.IdModulo ==  nombreModulo).ToListAsync();
            
            return  wsDb?
                .Select(s => new Workspace()
                {
                    Id = s.IdArea,
                    Desde = FechaDb.FechaActual(e),
                    Dias = 365
                })
                .ToList();
        }

        return  null;
    }
    
    public static async Task<List<CompaniaSede>> ListadoCompaniasSede(MivonexSecurityContext context, 
        UsuarioDbMivonex usuario)
    {
        IQueryable<CompaniasSede> qCompaniasSede = context.CompaniasSede
            .Include(c => c.IdCompaniaNavigation)
            .Include(i => i.InvNavigation)
            .AsQueryable();
        
        
        // The filter applies only if the login has at least one CompaniasUsuarios row; otherwise
        // every branch is returned. This method has no TEMM fallback and no Puntos path.
        if (await context.CompaniasUsuarios.AnyAsync(c => c.IdUsuario == usuario.Login))
        {
            qCompaniasSede = qCompaniasSede
                 .Where(c => c.CompaniasUsuarios
                            .Where(u => u.IdUsuario == usuario.Login).Any());
        }
        
        // The filter is still part of the IQueryable at this point, so it runs in the database
        // before the rows are loaded and decrypted.
        var lista = await qCompaniasSede.ToListAsync();
        
        var salida = lista
            .Select(cs => new CompaniaSede
            {
                CodigoCompania = cs.IdCompania,
                CodigoSede = cs.IdCompaniaSede,

                CodigoInventario = cs.Inv,
                NombreInventario = cs.InvNavigation.Descripcion,

                CodigoGrupo = cs.Grupo,
                NombreGrupo = cs.Grupo,

                NombreCompania = Encriptor.Decrypt(cs.IdCompaniaNavigation.Descripcion) ,
                NombreSede = cs.IdCompaniaSede == "DEF" ? "Principal" : Encriptor.Decrypt(cs.Descripcion)
            })
            .ToList();

        return salida;
    }



}
