/*
 * Sembrar fills two databases in turn: the security context first (instance id, VES and USD at
 * 36.5, INV01, EMP01/DEF, groups, staff, users), saved once, then the inventory context. Each of
 * the three items gets its unit, cost, layer, stock in DEP01, barcode and a price in both PVP and
 * DEF, with PrecioExt = price / 36.5 rounded to 2 (365 gives 10.00, 420 gives 11.51). Guardar
 * turns every null non-nullable string of an added entity into "" before saving. The inventory
 * context is saved twice, so that the child button can take the folder's IdCategoria as its Padre
 * after the first save.
 */
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Utils;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Inv = PribeBex.DataContext.Mivonex.EntitiesInv;
using Sec = PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace PrepararDb;

/// <summary>
/// Small seed to try the jobs: company EMP01 / site DEF (inventory INV01) in bolívares (VES), a second
/// currency USD with its rate, users (usuario@torranex.local with PIN 12345, INVITADO, DEMO, VENDEDOR1), a
/// customer, IVA 16 % (stored as the fraction 0.16: AlicuotaIva multiplies by it), two items with unit, layer,
/// stock, barcode and price, and a restaurant area with tables and buttons. Company names, e-mail, tax id and
/// addresses are stored encrypted, as the code decrypts them.
/// </summary>
internal static class Semilla
{
    public const decimal TasaUsd = 36.5m;

    /// <summary>Saves, leaving blank (not NULL) the required texts the seed does not give.</summary>
    private static Task Guardar(DbContext contexto)
    {
        foreach (var propiedad in contexto.ChangeTracker.Entries().Where(e => e.State == EntityState.Added).SelectMany(e => e.Properties))
            if (propiedad.Metadata.ClrType == typeof(string) && !propiedad.Metadata.IsNullable && propiedad.CurrentValue == null)
                propiedad.CurrentValue = "";
        return contexto.SaveChangesAsync();
    }

    public static async Task Sembrar()
    {
        var ahora = DateTime.Now;
        await using (var sec = Program.Contexto<MivonexSecurityContext>())
        {
            sec.InstanciaDb.Add(new Sec.InstanciaDb { InstanciaDb1 = Guid.NewGuid() });
            sec.Monedas.AddRange(
                new Sec.Monedas { IdMoneda = "VES", Simbolo = "Bs", FactorConversion = 1, MonedaLocal = 1, FactorConversionAlternativo = 1,
                    FactorConversionMercadoActual = 1, FactorConversionMercadoActual2 = 1, FactorConversionMercadoFecha = ahora },
                new Sec.Monedas { IdMoneda = "USD", Simbolo = "$", FactorConversion = TasaUsd, MonedaExtranjera = 1, FactorConversionAlternativo = TasaUsd,
                    FactorConversionMercadoActual = TasaUsd, FactorConversionMercadoActual2 = TasaUsd, FactorConversionMercadoFecha = ahora });
            sec.Inventarios.Add(new Sec.Inventarios { IdInventario = "INV01", Descripcion = "Inventario principal", Creado = ahora });
            sec.Companias.Add(new Sec.Companias
            {
                IdCompania = "EMP01", Descripcion = Encriptor.Encrypt("Torra Demo C.A."), NombreComercial = Encriptor.Encrypt("Torra Demo"),
                Rif = Encriptor.Encrypt("J-12345678-9"), Email = Encriptor.Encrypt("empresa@torranex.local"), Direccion = Encriptor.Encrypt("Av. Principal, Caracas"),
                Telefonos = "0212-5550000", IdPais = "VE", IdMoneda = "VES", Activo = 1, Personeria = 1,
            });
            sec.CompaniasSede.Add(new Sec.CompaniasSede
            {
                IdCompania = "EMP01", IdCompaniaSede = "DEF", Descripcion = Encriptor.Encrypt("Sede principal"), Direccion = Encriptor.Encrypt("Av. Principal, Caracas"),
                Telefonos = "0212-5550000", Inv = "INV01", Grupo = "Empresas", CiudadMembrete = "CARACAS", IdPais = "VE",
            });
            sec.MonedasCompaniasSede.Add(new MonedasCompaniasSede
            {
                IdMoneda = "USD", IdCompania = "EMP01", IdSedeCompania = "DEF", FactorConversion = TasaUsd, FactorConversionAlternativo = TasaUsd,
                FactorConversionMercadoActual = TasaUsd, FactorConversionMercadoActual2 = TasaUsd, FactorConversionMercadoFecha = ahora,
            });
            sec.Grupos.AddRange(new Grupos { IdGrupo = "ADMIN", Descripcion = "Administradores" }, new Grupos { IdGrupo = "VENTAS", Descripcion = "Ventas" });
            sec.Personal.Add(new Sec.Personal { IdPersonal = "VEN01", Nombre = "Vendedor Uno" });
            sec.Usuarios.AddRange(
                new Sec.Usuarios { IdUsuario = "ADMIN", Descripcion = "Usuario TorraNex", Email = "usuario@torranex.local", IdGrupo = "ADMIN",
                    Contrasena = Encriptor.Encrypt("clave"), Pin = Encriptor.Encrypt("12345"), UtilizaPin = 1, PermitirAcceso = 1,
                    RecibeEmailGerencial = true, AsignarVendedor = "VEN01" },
                new Sec.Usuarios { IdUsuario = "VENDEDOR1", Descripcion = "Vendedor 1", IdGrupo = "VENTAS", Pin = Encriptor.Encrypt("11111"),
                    UtilizaPin = 1, PermitirAcceso = 1, AsignarVendedor = "VEN01" },
                new Sec.Usuarios { IdUsuario = "INVITADO", Descripcion = "Invitado", IdGrupo = "VENTAS", PermitirAcceso = 1 },
                new Sec.Usuarios { IdUsuario = "DEMO", Descripcion = "Demostración", IdGrupo = "VENTAS", PermitirAcceso = 1 });
            await Guardar(sec);
        }

        await using var inv = Program.Contexto<MivonexInvContext>();
        inv.Unidades.Add(new Unidades { IdUnidad = "UND", Descripcion = "Unidad", NombreCompleto = "Unidad", Abreviatura = "und", Mostrar = 1 });
        inv.Marcas.Add(new Marcas { IdMarca = "GEN", Descripcion = "Genérica" });
        inv.Departamentos.AddRange(new Departamentos { IdDepartamento = "COM", Descripcion = "Comidas" },
            new Departamentos { IdDepartamento = "BEB", Descripcion = "Bebidas" });
        inv.Impuestos.Add(new Impuestos { IdImpuesto = "IVA", Siglas = "IVA", Alicuota = 0.16m, Activo = 1, Visible = 1, Clase = "General", IndiceClase = 1,
            CodigoImpuesto = "IVA", TipoAlicuota = 0 });
        inv.Depositos.Add(new Depositos { IdDeposito = "DEP01", Descripcion = "Depósito principal", Inv = "INV01", DisponiblePuntoDeVenta = 1,
            DisponibleEntrada = 1, DisponibleSalida = 1, DisponibleAjuste = 1, DisponibleTrasladoDesde = 1, DisponibleTrasladoHasta = 1, ExistenciaReal = 1, FechaCreacion = ahora });
        inv.ListaDePrecios.Add(new ListaDePrecios { IdLista = "PVP", Descripcion = "Precio de venta", PrecisionDec = 2, VigenteSiempre = 1, Primera = 1, MostrarEnHablador = 1 });
        // DEF: the list a lookup by barcode (InfoItemVentaBarcode) prices with.
        inv.ListaDePrecios.Add(new ListaDePrecios { IdLista = "DEF", Descripcion = "Precio de lista", PrecisionDec = 2, VigenteSiempre = 1 });

        // (code, description, department, barcode, cost, price in VES, stock)
        (string Codigo, string Descripcion, string Departamento, string Barcode, decimal Costo, decimal Precio, decimal Existencia)[] items =
        [
            ("ITEM01", "Hamburguesa clásica", "COM", "7590000000011", 150m, 365m, 25m),
            ("ITEM02", "Refresco 355 ml", "BEB", "7590000000028", 40m, 73m, 48m),
            // The code the item lookup smoke test (api/test) asks for.
            ("COMPO", "Combo hamburguesa y refresco", "COM", "7590000000035", 190m, 420m, 10m),
        ];
        foreach (var i in items)
        {
            inv.Items.Add(new Inv.Items { IdItem = i.Codigo, Descripcion = i.Descripcion, IdDepartamento = i.Departamento, IdMarca = "GEN", Activo = 1,
                Inventariar = 1, ClaseI = 1, IdPatron = "", FechaCreacion = ahora, NombreCompletoPrincipal = "Unidad", AbreviaturaPrincipal = "und",
                Contenido = 1, RotuloContenido = "und" });
            inv.ItemsUnidades.Add(new ItemsUnidades { IdItem = i.Codigo, IdUnidad = "UND", EsPrincipal = 1, Multiplicador = 1, Descomponer = "" });
            inv.ItemsUnidadesInv.Add(new ItemsUnidadesInv { Inv = "INV01", IdItem = i.Codigo, IdUnidad = "UND", CostoActual = i.Costo, CostoPromedio = i.Costo,
                DisponibleVenta = 1, DisponibleEntrada = 1, DisponibleSalida = 1, DisponibleTraslado = 1, DisponibleAjuste = 1,
                IuicostoMoneda = "VES", IuicostoTasaDeCambio = 1, MonedaTransaccion = "VES" });
            inv.ItemsUnidadesInvCapas.Add(new ItemsUnidadesInvCapas { Inv = "INV01", IdItem = i.Codigo, IdUnidad = "UND", ItemCapaCodigo = "DEF",
                CostoActual = i.Costo, CapaFecha = ahora, CapaBarcode = "", CostoMoneda = "VES", CostoTasaDeCambio = 1, InicioKardex = ahora, MonedaTransaccion = "VES" });
            inv.Cantidades.Add(new Inv.Cantidades { Inv = "INV01", IdDeposito = "DEP01", IdItem = i.Codigo, IdUnidad = "UND", ItemCapaCodigo = "DEF",
                Cantidad = i.Existencia, FechaAjuste = ahora, Puesto = "A1" });
            inv.Barcodes.Add(new Barcodes { Barcode = i.Barcode, IdItem = i.Codigo, IdUnidad = "UND" });
            foreach (var lista in new[] { "PVP", "DEF" })
                inv.Precios.Add(new Precios { Inv = "INV01", IdLista = lista, IdItem = i.Codigo, IdUnidad = "UND", ItemCapaCodigo = "DEF", Precio = i.Precio,
                    PrecioExt = Math.Round(i.Precio / TasaUsd, 2), MonedaTransaccion = "VES", FechaAjuste = ahora, Exento = 0, Fijo = 1 });
        }

        // DEF: the final consumer a new sale starts with, and the staff code a bill uses when the user has no seller.
        inv.Clientes.Add(new Inv.Clientes { IdCliente = "DEF", Descripcion = "CONSUMIDOR FINAL", Rif = "", Activo = 1 });
        inv.ClientesSedes.Add(new ClientesSedes { IdCliente = "DEF", IdSede = "DEF", Descripcion = "Principal", Activo = 1, EsPrincipal = 1 });
        inv.Personal.Add(new Inv.Personal { IdPersonal = "DEF", Nombre = "Predeterminado" });
        inv.Clientes.Add(new Inv.Clientes { IdCliente = "V12345678", Descripcion = "Cliente de contado", Rif = "V-12345678-1", Email = "cliente@torranex.local",
            Activo = 1, WhatsAppPrefijo = "58", WhatsAppNumero = "4141234567" });
        inv.ClientesSedes.Add(new ClientesSedes { IdCliente = "V12345678", IdSede = "DEF", Descripcion = "Principal", Activo = 1, EsPrincipal = 1 });
        // Pickers: one parish of the company's country and one bank account; purchase requisition priorities and a segment.
        inv.DireccionesEstados.Add(new DireccionesEstados { IdPais = "VE", IdEstado = "DC", Nombre = "Distrito Capital", Etiqueta = "Distrito" });
        inv.DireccionesMunicipios.Add(new DireccionesMunicipios { IdPais = "VE", IdEstado = "DC", IdMunicipio = "LIB", Nombre = "Libertador", Etiqueta = "Municipio" });
        inv.DireccionesParroquias.Add(new DireccionesParroquias { IdPais = "VE", IdEstado = "DC", IdMunicipio = "LIB", IdParroquia = "CAT", Nombre = "Catedral", Etiqueta = "Parroquia", Zp = "1010" });
        inv.Bancos.Add(new Bancos { Idbanco = "BNC01", Descripcion = "Banco Uno", IdPais = "VE" });
        inv.CuentasBancos.Add(new CuentasBancos { IdCb = "CB01", IdBanco = "BNC01", IdCompania = "EMP01", Moneda = "VES", Activo = 1, FechaCreacion = ahora });
        inv.Prioridades.AddRange(Enum.GetValues<PribeBex.Base.Tipos.Prioridad>().Select(p => new Prioridades { Id = (int)p, Descripcion = p.ToString() }));
        inv.RequisicionComprasSegmentos.Add(new RequisicionComprasSegmentos { Id = 1, Descripcion = "General" });

        // Restaurant: one area with two tables, a kitchen printer area and a button tree (folder > item).
        inv.Ambientes.Add(new Ambientes { IdAmbiente = "SALON", Descripcion = "Salón", Activo = 1, CopiarBotoneraDesde = "", NombreMesaSingular = "Mesa", NombreMesaPlural = "Mesas" });
        inv.Mesas.AddRange(new Mesas { IdMesa = "M01", IdAmbiente = "SALON", Descripcion = "Mesa 1", Activa = 1, NumeroPuestos = 4 },
            new Mesas { IdMesa = "M02", IdAmbiente = "SALON", Descripcion = "Mesa 2", Activa = 1, NumeroPuestos = 2 });
        var cocina = new AreasComanda { IdAreaComanda = "COCINA", Descripcion = "Cocina", UbicacionImpresora = "COCINA",
            UbicacionPlantilla = "antareplantillas://cocina", ImprimeProforma = true };
        inv.AreasComanda.Add(cocina);
        // The kitchen ticket template (module REPORTES, report 95) the area points to.
        inv.PlantillasImpresion.Add(new PlantillasImpresion { IdCompania = "EMP01", IdSedeCompania = "DEF", IdModulo = "REPORTES", IdReporte = 95, Modo = 0,
            NombreArchivo = "cocina", Activo = true, Fecha = ahora,
            PlantillaTexto = "[N][C]{cpoTITULOCOMANDA}\n{cpoTituloMesa} #{cpoIDCOMANDA}\n[DETALLE]\n{cpoCANTIDAD,3:0.##} {cpoDESCRIPCIONITEM}\n  {cpoNOTASCOMANDA}\n[/DETALLE]" });
        var carpeta = new Pos03Botones { Padre = 0, Nombre = "Comidas", Descripcion = "Comidas", Orden = "01", Activo = 1, IdAmbiente = "SALON" };
        inv.Pos03Botones.Add(carpeta);
        await Guardar(inv);
        inv.Pos03Botones.AddRange(
            new Pos03Botones { Padre = carpeta.IdCategoria, Nombre = "Hamburguesa", Descripcion = "Hamburguesa clásica", Orden = "01", Activo = 1, IdAmbiente = "SALON",
                IdItem = "ITEM01", IdUnidad = "UND", IdLista = "PVP", IdDeposito = "DEP01", Cant = 1, IdAreaComanda = { cocina } },
            new Pos03Botones { Padre = 0, Nombre = "Refresco", Descripcion = "Refresco 355 ml", Orden = "02", Activo = 1, IdAmbiente = "SALON",
                IdItem = "ITEM02", IdUnidad = "UND", IdLista = "PVP", IdDeposito = "DEP01", Cant = 1 });
        // An open physical stock count (EsChequeo) with one line to count: ITEM01 in DEP01.
        inv.AjusteInventario.Add(new AjusteInventario { EsChequeo = true, Fecha = ahora, IdCompania = "EMP01", IdSedeCompania = "DEF", Inv = "INV01", MonedaTransaccion = "VES",
            AjusteInventarioRenglones = { new AjusteInventarioRenglones { Inv = "INV01", IdItem = "ITEM01", IdUnidad = "UND", ItemCapaCodigo = "DEF", IdDeposito = "DEP01", Fecha = ahora } } });
        await Guardar(inv);
    }
}
