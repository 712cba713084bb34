/*
 * Exercises five Entity Framework Core contexts against a database that already holds seed rows.
 * The security test only reads seeded rows. The API client, clock reading, inventory and main
 * tests each write a row through one context and read it back through a second context. Reading
 * through the second context means the assertions see what came back from the database, not
 * entities still tracked in memory. Rows are looked up by a code from BaseDatos.Codigo, so
 * SingleAsync expects to find only the row that the test itself wrote.
 */
using Microsoft.EntityFrameworkCore;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesNbe;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Main = PribeBex.DataContext.Mivonex.Entities;

namespace Backend.Tests.DataLayer;

/// <summary>Each of the five contexts builds its model and saves and reads a row in the prepared database.</summary>
public class ContextosTests
{
    [Fact]
    public async Task Seguridad_lee_la_compania_sembrada_con_sus_datos_cifrados()
    {
        await using var contexto = BaseDatos.Contexto<MivonexSecurityContext>();
        // SingleAsync throws unless exactly one seeded EMP01/DEF sede matches. The Include loads
        // the owning company so that its Descripcion can be decrypted below.
        var sede = await contexto.CompaniasSede.Include(s => s.IdCompaniaNavigation).SingleAsync(s => s.IdCompania == "EMP01" && s.IdCompaniaSede == "DEF");

        Assert.Equal("INV01", sede.Inv);
        // The company name is stored encrypted, so the assertion compares the decrypted value.
        Assert.Equal("Torra Demo C.A.", PribeBex.Base.Utils.Encriptor.Decrypt(sede.IdCompaniaNavigation.Descripcion));
        // The user's pin is also stored encrypted and has to be decrypted before it is compared.
        Assert.Equal("12345", PribeBex.Base.Utils.Encriptor.Decrypt((await contexto.Usuarios.SingleAsync(u => u.Email == "usuario@torranex.local")).Pin));
    }

    [Fact]
    public async Task ApiClient_guarda_y_lee_un_token()
    {
        var usuario = BaseDatos.Codigo("U");
        await using (var contexto = BaseDatos.Contexto<MivonexApiClientContext>())
        {
            // Neither FechaCreacion nor Rwvs is set here, so the values checked after reading must
            // come from the database.
            contexto.Tokens.Add(new Tokens { IdAplicacion = "GMAIL", IdUsuario = usuario, Titulo = "Correo", CreadoPor = "ADMIN", AccessToken = "a", RefreshToken = "r", Activo = true });
            await BaseDatos.Guardar(contexto);
        }
        await using var lectura = BaseDatos.Contexto<MivonexApiClientContext>();
        var token = await lectura.Tokens.SingleAsync(t => t.IdUsuario == usuario);
        Assert.Equal("r", token.RefreshToken);
        // The one-minute window allows for the test process and the server reading their clocks at
        // slightly different moments.
        Assert.True(token.FechaCreacion > DateTime.Now.AddMinutes(-1)); // getdate() default
        // A non-empty Rwvs shows that the database filled the row-version column on insert.
        Assert.NotEmpty(token.Rwvs);
    }

    [Fact]
    public async Task Nbe_guarda_y_lee_una_lectura_con_su_detalle()
    {
        var serial = BaseDatos.Codigo("S");
        await using (var contexto = BaseDatos.Contexto<MivonexNbeContext>())
        {
            var lectura = new NbeLecturasDispositivosReloj { IdEstacion = "EST1", IdUsuario = "ADMIN", SerialDispositivo = serial, Fecha = DateTime.Now };
            // The detail is added only to the parent's collection. Saving the parent also inserts
            // the detail and fills its foreign key.
            lectura.NbeLecturasDispositivosRelojDetalle.Add(new NbeLecturasDispositivosRelojDetalle { Serial = 7, Fecha = DateTime.Today });
            contexto.NbeLecturasDispositivosReloj.Add(lectura);
            await BaseDatos.Guardar(contexto);
        }
        await using var otro = BaseDatos.Contexto<MivonexNbeContext>();
        // Without the Include, the second context would leave the detail collection empty and
        // Assert.Single would fail.
        var leida = await otro.NbeLecturasDispositivosReloj.Include(l => l.NbeLecturasDispositivosRelojDetalle).SingleAsync(l => l.SerialDispositivo == serial);
        Assert.Equal(7L, Assert.Single(leida.NbeLecturasDispositivosRelojDetalle).Serial);
    }

    [Fact]
    public async Task Inventario_guarda_un_articulo_y_lo_lee_con_su_existencia()
    {
        await using var contexto = BaseDatos.Contexto<MivonexInvContext>();
        // The first number passed here shows up later as the stock quantity read back (5).
        var codigo = await BaseDatos.CrearItem(contexto, 5, 10, 20);

        await using var lectura = BaseDatos.Contexto<MivonexInvContext>();
        // The first Include loads the stock rows. The chained Include walks from the layer up to
        // its item so that the item's department can be checked.
        var capa = await lectura.ItemsUnidadesInvCapas.Include(c => c.Cantidades).Include(c => c.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
            .SingleAsync(c => c.IdItem == codigo);
        Assert.Equal(5, Assert.Single(capa.Cantidades).Cantidad);
        Assert.Equal("COM", capa.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.IdDepartamento);
    }

    [Fact]
    public async Task Principal_guarda_y_lee_una_imagen()
    {
        var origen = BaseDatos.Codigo("I");
        await using (var contexto = BaseDatos.Contexto<Main.MivonexContext>())
        {
            // IdImagen and GlobalId are left unset, so both are expected to be generated by the
            // database.
            contexto.Set<Main.Imagenes>().Add(new Main.Imagenes { Modulo = "SYRETRO", IdOrigen = origen, Imagen = [1, 2, 3], Formato = "png" });
            await BaseDatos.Guardar(contexto);
        }
        await using var lectura = BaseDatos.Contexto<Main.MivonexContext>();
        var imagen = await lectura.Set<Main.Imagenes>().SingleAsync(i => i.IdOrigen == origen);
        Assert.True(imagen.IdImagen > 0);
        Assert.Equal(new byte[] { 1, 2, 3 }, imagen.Imagen);
        Assert.NotEqual(Guid.Empty, imagen.GlobalId);
    }
}
