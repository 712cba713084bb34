using Microsoft.EntityFrameworkCore;
using PribeBex.DataContext.Mivonex;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace Backend.Tests.DataLayer;

/// <summary>
/// The database prepared by stubs/db/preparar-db.sh (run by run-tests.sh), reached through the SQL Server
/// stand-in with the connection string the program uses.
/// </summary>
internal static class BaseDatos
{
    public static string Cadena { get; } = Environment.GetEnvironmentVariable("MIVONEX_CONEXION")
        ?? "Server=localhost;Database=mivonex;User ID=postgres;Password=postgres";

    public static T Contexto<T>() where T : DbContext
    {
        var opciones = new DbContextOptionsBuilder<T>();
        Helpers.BuildOptions(Cadena, opciones);
        return (T)Activator.CreateInstance(typeof(T), opciones.Options)!;
    }

    /// <summary>
    /// Saves, leaving blank the required texts a test does not give (the tables have NOT NULL where every
    /// model has the column required, as SQL Server has).
    /// </summary>
    public static Task<int> Guardar(DbContext contexto)
    {
        foreach (var propiedad in contexto.ChangeTracker.Entries().Where(e => e.State == EntityState.Added).SelectMany(e => e.Properties))
            if (propiedad.Metadata.ClrType == typeof(string) && !propiedad.Metadata.IsNullable && propiedad.CurrentValue == null)
                propiedad.CurrentValue = "";
        return contexto.SaveChangesAsync();
    }

    /// <summary>A code no other test uses.</summary>
    public static string Codigo(string prefijo) => prefijo + Guid.NewGuid().ToString("N")[..8].ToUpperInvariant();

    /// <summary>An item of the seeded inventory INV01 with unit UND, layer DEF, stock in DEP01 and a PVP price.</summary>
    public static async Task<string> CrearItem(MivonexInvContext inv, decimal existencia, decimal costo, decimal precio)
    {
        var codigo = Codigo("T");
        var ahora = DateTime.Now;
        inv.Items.Add(new Items { IdItem = codigo, Descripcion = "Artículo " + codigo, Descripcion2 = "Detalle", IdDepartamento = "COM", IdMarca = "GEN",
            Activo = 1, Inventariar = 1, ClaseI = 1, IdPatron = "", FechaCreacion = ahora });
        inv.ItemsUnidades.Add(new ItemsUnidades { IdItem = codigo, IdUnidad = "UND", EsPrincipal = 1, Multiplicador = 1, Descomponer = "" });
        inv.ItemsUnidadesInv.Add(new ItemsUnidadesInv { Inv = "INV01", IdItem = codigo, IdUnidad = "UND", CostoActual = costo, MonedaTransaccion = "VES" });
        inv.ItemsUnidadesInvCapas.Add(new ItemsUnidadesInvCapas { Inv = "INV01", IdItem = codigo, IdUnidad = "UND", ItemCapaCodigo = "DEF",
            CostoActual = costo, CapaFecha = ahora, CostoMoneda = "VES", CostoTasaDeCambio = 1, InicioKardex = ahora, MonedaTransaccion = "VES" });
        inv.Cantidades.Add(new Cantidades { Inv = "INV01", IdDeposito = "DEP01", IdItem = codigo, IdUnidad = "UND", ItemCapaCodigo = "DEF", Cantidad = existencia });
        inv.Precios.Add(new Precios { Inv = "INV01", IdLista = "PVP", IdItem = codigo, IdUnidad = "UND", ItemCapaCodigo = "DEF", Precio = precio, PrecioExt = precio / 10 });
        await Guardar(inv);
        return codigo;
    }
}
