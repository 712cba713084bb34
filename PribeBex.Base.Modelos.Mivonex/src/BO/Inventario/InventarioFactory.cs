/*
 * Resolves scanned barcodes to an item/unit/inventory/layer key and loads item headers, inventory
 * details, composite breakdowns, physical-count rows and new-item requests through a
 * MivonexInvContext. The public loaders first resolve a key: the barcode overload calls
 * ItemUnidadInvCapaFromBarcode, and the key overloads call ListadoItemsUnidadesInvCapas. They then
 * pass the resulting layer rows to a DesdeListado method, which fills the target object and
 * reports success through CargadoOk. LlenarCompuestoRenglon walks composite item rows recursively.
 * ObtenerTomaInventarioActualAsync first saves one counted row under a concurrency check and then
 * reloads the whole count. Image rows are keyed by origin, module and both string and numeric
 * origin ids.
 */
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.BO.Imagenes;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using static PribeBex.Base.Utils.Validacion;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.BO.Encabezados;
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;
using PribeBex.Prime;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.ObjectModel;
using System.Data;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario
{
    /// <summary>
    /// Extension helpers that resolve scanned barcodes to inventory keys and load item, stock,
    /// composite, physical-count and new-item-request data from a MivonexInvContext.
    /// </summary>
    public static class InventarioFactory
    {
        /// <summary>
        /// Tries four lookups in a fixed order and returns the first match: a layer barcode, but
        /// only when LuhmHexOK accepts it; the item code of the principal unit in the given
        /// inventory; an alternative barcode; and a scale label matched to a packaged item that has
        /// no inventory movement yet. A blank barcode or no match returns null. Every lookup uses
        /// SingleOrDefault, so more than one matching row throws instead of returning a key.
        /// </summary>
        internal static ItemUnidadInvCapa ItemUnidadInvCapaFromBarcode(this string barcode, string inv, string capa, MivonexInvContext contextoDb, bool forzarInventario)
        {
            var clave = new ItemUnidadInvCapa();
            if (string.IsNullOrWhiteSpace(barcode))
            {
                return null;
            }
            // Es un codigo propio del inventario
            if (barcode.LuhmHexOK())
            {
                var registroCapa = contextoDb.ItemsUnidadesInvCapas
                    .SingleOrDefault(i => i.CapaBarcode == barcode);

                if (registroCapa != null)
                {
                    // forzarInventario only affects this first lookup. When it is false, a layer
                    // barcode from another inventory still resolves, and the key then carries that
                    // other inventory rather than inv.
                    if (forzarInventario && registroCapa.Inv != inv)
                    {
                        return null;
                    }
                    clave.Codigo = registroCapa.IdItem;
                    clave.Capa = registroCapa.ItemCapaCodigo;
                    clave.Unidad = registroCapa.IdUnidad;
                    clave.Inventario = registroCapa.Inv;
                    return clave;
                }
            }
            // Es un codificacion estandar o del item
            var codigoEnBarcodes = contextoDb.ItemsUnidadesInv
                .SingleOrDefault(i => i.IdItem == barcode && i.Inv == inv && i.ItemsUnidades.EsPrincipal == 1);
            if (codigoEnBarcodes != null)
            {
                clave.Codigo = codigoEnBarcodes.IdItem;
                clave.Capa = capa;
                clave.Unidad = codigoEnBarcodes.IdUnidad;
                clave.Inventario = codigoEnBarcodes.Inv;
                return clave;
            }
            // Es un codigo alternativo
            var registro = contextoDb.Barcodes
                .SingleOrDefault(b => b.Barcode == barcode);
            if (registro != null)
            {
                clave.Codigo = registro.IdItem;
                clave.Capa = capa;
                clave.Unidad = registro.IdUnidad;
                clave.Inventario = inv;
                return clave;
            }
            // Es un codigo de la balanza
            // o del lector de precios
            var codigoBalanzaInterna = CodigoBarcodeBalanzaInterna(barcode);
            if (codigoBalanzaInterna != null)
            {
                var itemCapa = contextoDb.ItemsEnvasados
                    .SingleOrDefault(i => i.IdItemEnvasado == codigoBalanzaInterna.Value && i.Inv == inv && i.IdMovimientoInventario == null);
                if (itemCapa != null)
                {
                    clave.Codigo = itemCapa.IdItem;
                    clave.Capa = itemCapa.ItemCapaCodigo;
                    clave.Unidad = itemCapa.IdUnidad;
                    clave.Inventario = itemCapa.Inv;
                    clave.CodigoItemEnvasado = itemCapa.IdItemEnvasado;
                    return clave;
                }
            }
            return null;
        }
        /// <summary>
        /// The listado is only tested for content, as proof that the key has at least one layer
        /// row. Its rows are not read. SingleAsync throws if clave.Codigo has no Items row, so
        /// callers must pass a key that came from existing data. A null or empty listado returns
        /// false and leaves the other fields untouched.
        /// </summary>
        internal static async Task<bool> CargarInfoItemDesdeListado(this InfoItemEncabezado data, List<ItemsUnidadesInvCapas> listado, MivonexInvContext contextoDb, ItemUnidadInvCapa clave, CancellationToken cancellationToken = default)
        {
            data.CargadoOk = false;
            // Item
            if (listado?.Any() == true)
            {
                var item = await contextoDb.Items
                    .Include(i => i.IdDepartamentoNavigation)
                    .Where(x => x.IdItem == clave.Codigo)
                    .AsNoTracking()
                    .SingleAsync(cancellationToken);

                // The description view takes priority. Without a view row, both item descriptions
                // are joined with a space, so a null Descripcion2 leaves a trailing space.
                var itemDescripcion = await contextoDb.VistaItemDescripcion.AsNoTracking()
                    .FirstOrDefaultAsync(x => x.IdItem == clave.Codigo, cancellationToken);

                data.CodigoItem = item.IdItem;
                // Descripcion
                if (itemDescripcion != null)
                {
                    data.DescripcionItem = itemDescripcion.DescripcionItem01;
                }
                else
                {
                    data.DescripcionItem = string.Join(" ", item.Descripcion, item.Descripcion2);
                }
                // Clase
                data.ClaseI = (IvaClaseAlicuota)item.ClaseI;
                data.Exento = item.Exento == 1;
                data.TipoItem = (TipoItem)item.TipoItem;
                // Imagen
                data.PunteroImagen = await contextoDb.Imagenes.AsNoTracking()
                    .Where(x => x.Modulo == "SYRETRO" && x.Origen == (int)OrigenImagen.ITEM && x.IdOrigen == data.CodigoItem)
                    .Select(x => x.IdImagen)
                    .FirstOrDefaultAsync(cancellationToken);
                data.CargadoOk = true;
            }
            return data.CargadoOk;
        }
        /// <summary>
        /// Loads the same header data as CargarInfoItemDesdeListado, plus the unit presentations.
        /// It then fills either the composite breakdown or the per-warehouse stock, never both.
        /// Existencia is replaced before the check, so a false result still leaves an empty
        /// Existencias object rather than the stock from a previous load.
        /// </summary>
        internal static async Task<bool> CargarInfoItemInventarioDetallesDesdeListado(this InfoItemInventarioDetalles data, List<ItemsUnidadesInvCapas> listado, MivonexInvContext contextoDb, ItemUnidadInvCapa clave, CancellationToken cancellationToken = default)
        {
            data.CargadoOk = false;
            data.Existencia = new Existencias();
            // Item
            if (listado?.Any() == true)
            {
                var item = await contextoDb.Items
                    .Include(i => i.IdDepartamentoNavigation)
                    .Where(x => x.IdItem == clave.Codigo)
                    .AsNoTracking()
                    .SingleAsync(cancellationToken);

                var itemDescripcion = await contextoDb.VistaItemDescripcion.AsNoTracking()
                    .FirstOrDefaultAsync(x => x.IdItem == clave.Codigo, cancellationToken);

                data.CodigoItem = item.IdItem;
                if (itemDescripcion != null)
                {
                    data.DescripcionItem = itemDescripcion.DescripcionItem01;
                }
                else
                {
                    data.DescripcionItem = string.Join(" ", item.Descripcion, item.Descripcion2);
                }
                // Presentations come from every unit of the item, not only the unit in clave, and
                // are ordered by ascending multiplier, so the base unit usually comes first.
                var presentaciones = await contextoDb.ItemsUnidades
                    .Include(u => u.IdUnidadNavigation)
                    .Where(i => i.IdItem == data.CodigoItem)
                    .OrderBy(s => s.Multiplicador)
                    .AsNoTracking()
                    .ToListAsync(cancellationToken);
                data.Presentaciones = presentaciones.Select(s => new RenglonPresentacion()
                {
                    Unidad = new ModelBaseNombre()
                    {
                        Id = s.IdUnidad,
                        Nombre = s.IdUnidadNavigation.Descripcion
                    },
                    Multiplicador = s.Multiplicador,
                    Abreviatura = s.IdUnidadNavigation.Abreviatura
                }).ToList();
                // Clase
                data.ClaseI = (IvaClaseAlicuota)item.ClaseI;
                data.Exento = item.Exento == 1;
                data.TipoItem = (TipoItem)item.TipoItem;
                // Imagen
                data.PunteroImagen = await contextoDb.Imagenes.AsNoTracking()
                    .Where(x => x.Modulo == "SYRETRO" && x.Origen == (int)OrigenImagen.ITEM && x.IdOrigen == data.CodigoItem)
                    .Select(x => x.IdImagen)
                    .FirstOrDefaultAsync(cancellationToken);
                // Detalle compuesto
                var listadoCompuestos = new List<RenglonDetalleCompuesto>();
                List<ItemCompuestoDetalleOpciones> listadoCompuestosOpciones = null;
                var codigoItemRenglonCompuesto = clave.Codigo;
                // The recursion starts with multiplier 1, so top-level component quantities are
                // their own Cant. A null options list makes the option catalogue load lazily, on
                // the first row that carries an Opcion.
                await LlenarCompuestoRenglon(contextoDb, listadoCompuestos, listadoCompuestosOpciones, codigoItemRenglonCompuesto, 1, cancellationToken);
                // Any composite row at all means stock is not loaded, since a composite item's
                // availability is given by its components here.
                if (listadoCompuestos.Count != 0)
                {
                    data.DetallesCompuesto = listadoCompuestos;
                }
                else
                {
                    // Existencia en el inv segun item segun capa segun unidad segun deposito
                    var listadoDepositos = await contextoDb.Depositos.AsNoTracking().ToListAsync(cancellationToken);
                    var listadoExistencia = new List<ExistenciaItem>();
                    listado.ForEach(l =>
                    {
                        l.Cantidades.ToList().ForEach(c =>
                        {
                            // A warehouse counts as sellable only when inventory, warehouse id and
                            // DisponiblePuntoDeVenta == 1 all match. The name lookup just below
                            // matches on the warehouse id alone and takes the first such row.
                            var depositoDisponible = listadoDepositos
                                .Any(d => d.DisponiblePuntoDeVenta == 1 && d.Inv == c.Inv && d.IdDeposito == c.IdDeposito);
                            // One ExistenciaItem is produced per layer row per quantity row.
                            // Missing committed or ordered quantities become 0, so a row with
                            // Cantidad 5 and nulls reads as Actual 5, Comprometida 0, Ordenada 0.
                            listadoExistencia.Add(new ExistenciaItem()
                            {
                                DepositoDisponibleVenta = depositoDisponible,
                                Existencia = new Base.Modelos.Mivonex.BO.Ventas.Existencia() { Actual = c.Cantidad, Comprometida = c.CantidadComprometida ?? 0, Ordenada = c.CantidadOrdenada ?? 0 },
                                IdDeposito = c.IdDeposito,
                                NombreDeposito = listadoDepositos.FirstOrDefault(de => de.IdDeposito == c.IdDeposito)?.Descripcion,
                                IdUnidad = c.IdUnidad,
                                Inv = c.Inv,
                                ItemCapaCodigo = c.ItemCapaCodigo,
                                Actualizado = c.FechaAjuste,
                                Ubicacion = c.Puesto,
                            });
                        });
                    });
                    data.Existencia.Detalles = listadoExistencia;
                }
                data.CargadoOk = true;
            }
            return data.CargadoOk;
        }
        /// <summary>
        /// Builds a query that always filters by item and adds unit, inventory and layer filters
        /// only for non-blank key fields. A key holding only Codigo therefore returns every layer
        /// of every unit in every inventory. Quantities and the unit navigation are included
        /// because the detail loader reads c.Cantidades and callers may need the unit data.
        /// </summary>
        internal static async Task<List<ItemsUnidadesInvCapas>> ListadoItemsUnidadesInvCapas(MivonexInvContext contextoDb, ItemUnidadInvCapa clave, CancellationToken cancellationToken = default)
        {
            var listado = contextoDb.ItemsUnidadesInvCapas
                .Where(x => x.IdItem == clave.Codigo);
            if (!string.IsNullOrWhiteSpace(clave.Unidad))
            {
                listado = listado.Where(x => x.IdUnidad == clave.Unidad);
            }
            if (!string.IsNullOrWhiteSpace(clave.Inventario))
            {
                listado = listado.Where(x => x.Inv == clave.Inventario);
            }
            if (!string.IsNullOrWhiteSpace(clave.Capa))
            {
                listado = listado.Where(x => x.ItemCapaCodigo == clave.Capa);
            }
            return await listado
                .Include(c => c.Cantidades)
                .Include(iu => iu.ItemsUnidadesInv.ItemsUnidades)
                .ThenInclude(u => u.IdUnidadNavigation)
                .AsNoTracking()
                .ToListAsync(cancellationToken);
        }
        /// <summary>
        /// Appends leaf component rows to listadoCompuestos, which the caller owns and reads after
        /// the call. Rows whose component has its own composite rows are expanded recursively
        /// instead. The return value is always true. An item with no ItemCompuestoDetalle rows adds
        /// nothing, and the caller reads the empty list as "not composite".
        /// </summary>
        private static async Task<bool> LlenarCompuestoRenglon(MivonexInvContext contextoDb, List<RenglonDetalleCompuesto> listadoCompuestos, List<ItemCompuestoDetalleOpciones> listadoCompuestosOpciones, string codigoItemRenglonCompuesto, decimal multiplicador, CancellationToken cancellationToken = default)
        {
            var items = await contextoDb.ItemCompuestoDetalle
                .Include(i => i.IdRenglonNavigation.ItemCompuestoDetalleIdItemNavigation)
                .Where(c => c.IdItem == codigoItemRenglonCompuesto)
                .AsNoTracking()
                .ToListAsync(cancellationToken);
            foreach (var ic in items)
            {
                // A row whose component is itself composite is expanded instead of added, passing
                // its own quantity times the current multiplier.
                if (ic.IdRenglonNavigation.ItemCompuestoDetalleIdItemNavigation.Count != 0)
                {
                    // The accumulated multiplier is passed down, so with 2 x (3 x (4 x leaf)) the
                    // leaf gets 24. A cycle in the composite data would recurse without end.
                    await LlenarCompuestoRenglon(contextoDb, listadoCompuestos, listadoCompuestosOpciones, ic.IdRenglon, (ic.Cant ?? 1) * multiplicador, cancellationToken);
                }
                else
                {
                    // A null Cant counts as 1. At the top level, with multiplier 1, a row without
                    // quantity yields Cantidad 1, and the same row one level down under a parent
                    // with Cant 2 yields 2.
                    var nuevoRenglon = new RenglonDetalleCompuesto()
                    {
                        CodigoItem = ic.IdRenglon,
                        Cantidad = (ic.Cant ?? 1) * multiplicador,
                        OpcionSeleccionMultiple = ic.OpcionSeleccionMultiple == 1,
                        Titulo = ic.Opcion,
                    };

                    // Only rows with an Opcion get choices. The row's Titulo is the option id, and
                    // the choices are every catalogue entry whose IdOpcion matches it, ignoring
                    // case.
                    if (ic.Opcion != null)
                    {
                        if (listadoCompuestosOpciones == null)
                        {
                            // The whole option catalogue is read once into memory and then
                            // filtered there for each row.
                            listadoCompuestosOpciones = await contextoDb.ItemCompuestoDetalleOpciones
                                .AsNoTracking().ToListAsync(cancellationToken);
                        }
                        var opciones = listadoCompuestosOpciones
                            .Where(lco => string.Compare(lco.IdOpcion, ic.Opcion, true) == 0)
                            .ToList();
                        nuevoRenglon.Opciones = opciones.Select(s => new RenglonDestalleCompuestoOpciones()
                        {
                            CodigoItem = s.IdItem,
                            Titulo = s.TextoBoton
                        }).ToList();
                        // For each choice, two raw-material queries list what can be added to or
                        // removed from the sale. This costs two database round trips per choice.
                        foreach (var o in nuevoRenglon.Opciones)
                        {
                            var materiaPrimaAVenta = await contextoDb.ItemMateriaPrima
                                    .Where(ip => ip.OpcionalVentaAgregar == true && ip.IdItem == o.CodigoItem)
                                    .AsNoTracking()
                                    .ToListAsync(cancellationToken);
                            o.OpcionesVentaAgregar = materiaPrimaAVenta?.Select(s => new RenglonDetalleCompuestoOpcionesOpciones()
                            {
                                CodigoItem = s.IdItemMp,
                                Cantidad = s.Cantidad,
                                Titulo = s.NombreParaMostrar
                            }).ToList();
                            var materiaPrimaAQuitar = await contextoDb.ItemMateriaPrima
                                .Where(ip => ip.OpcionalVentaQuitar == true && ip.IdItem == o.CodigoItem)
                                .AsNoTracking()
                                .ToListAsync(cancellationToken);
                            o.OpcionesVentaQuitar = materiaPrimaAQuitar?.Select(s => new RenglonDetalleCompuestoOpcionesOpciones()
                            {
                                CodigoItem = s.IdItemMp,
                                Cantidad = s.Cantidad,
                                Titulo = s.NombreParaMostrar
                            }).ToList();
                        }
                    }
                    listadoCompuestos.Add(nuevoRenglon);
                }
            }
            return true;
        }
        /// <summary>
        /// Turns an internal scale or price-checker label into a packaged-item id. The code must
        /// pass IsValidGtin and start with "00". The value is every character except the last
        /// parsed as an int, so leading zeros drop out. Any other code returns null.
        /// </summary>
        private static int? CodigoBarcodeBalanzaInterna(this string barcode)
        {
            if (barcode.IsValidGtin() &&
                barcode[..2] == "00")
            {
                var pedazo = barcode;
                // Codes whose value without the check digit exceeds int range are not scale
                // labels, so they yield null.
                return int.TryParse(pedazo[..^1], out var codigo) ? codigo : null;
            }
            return null;
        }
        /// <summary>
        /// Key-based entry point. It fetches the layer rows matching the key and hands them to the
        /// detail loader, so any blank key field widens the stock that is shown.
        /// </summary>
        public static async Task<bool> CargarInfoItemInventarioDetalles(this InfoItemInventarioDetalles data, MivonexInvContext contextoDb, ItemUnidadInvCapa clave, CancellationToken cancellationToken = default)
        {
            var listado = await ListadoItemsUnidadesInvCapas(contextoDb, clave, cancellationToken);
            return await data.CargarInfoItemInventarioDetallesDesdeListado(listado, contextoDb, clave, cancellationToken);
        }
        /// <summary>
        /// Barcode entry point. It always forces the given inventory, so a layer barcode from
        /// another inventory gives false instead of foreign stock. An unresolved barcode returns
        /// false without touching data.
        /// </summary>
        public static async Task<bool> CargarInfoItemInventarioDetalles(this InfoItemInventarioDetalles data, MivonexInvContext contextoDb, string barcode, string codigoInventario, string capa, CancellationToken cancellationToken = default)
        {
            var clave = barcode.ItemUnidadInvCapaFromBarcode(codigoInventario, capa, contextoDb, true);
            return clave != null && await data.CargarInfoItemInventarioDetalles(contextoDb, clave, cancellationToken);
        }
        /// <summary>
        /// Header-only counterpart of CargarInfoItemInventarioDetalles. It loads the layer rows
        /// only to confirm the key has at least one before reading the item.
        /// </summary>
        public static async Task<bool> CargarInfoItem(this InfoItemEncabezado data, MivonexInvContext contextoDb, ItemUnidadInvCapa clave, CancellationToken cancellationToken = default)
        {
            var listado = await ListadoItemsUnidadesInvCapas(contextoDb, clave, cancellationToken);
            return await data.CargarInfoItemDesdeListado(listado, contextoDb, clave, cancellationToken);
        }
        /// <summary>
        /// Optionally stores one counted quantity, then returns the rows of the first check
        /// adjustment, the one with the lowest IdAjuste and EsChequeo set, as a fresh
        /// TomaItemInventario. The result is never null; with no check adjustment its Detalles is
        /// empty. A row that is not part of a check adjustment, or whose stock row is missing, is
        /// not written.
        /// </summary>
        public static async Task<TomaItemInventario> ObtenerTomaInventarioActualAsync(MivonexInvContext contextoDb, InfoItemTomaInventarioDetalles conteoActualizar, CancellationToken cancellationToken = default)
        {
            // Materializar la data actual en DB
            if (conteoActualizar != null && conteoActualizar.SemaforoConcurrencia != null)
            {
                // The row is loaded with tracking, unlike the reads below, because its changes are
                // saved a few lines later.
                var registroAjuste = await contextoDb.AjusteInventarioRenglones
                    .FirstOrDefaultAsync(r => r.Id == conteoActualizar.CodigoRegistro && r.IdAjusteNavigation.EsChequeo == true, cancellationToken);
                if (registroAjuste != null)
                {
                    var registroCantidad = await contextoDb.Cantidades
                        .FirstOrDefaultAsync(c => c.Inv == registroAjuste.Inv
                            && c.IdItem == registroAjuste.IdItem
                            && c.IdUnidad == registroAjuste.IdUnidad
                            && c.ItemCapaCodigo == registroAjuste.ItemCapaCodigo
                            && c.IdDeposito == registroAjuste.IdDeposito, cancellationToken);
                    // The counted value is written only if the semaphore accepts the row's current
                    // Rwws, so a count based on an older read of the row is not stored. Example:
                    // stock 10, counted 7 gives CantAnterior 10, DiferenciaAjuste -3 and
                    // SaldoExistencia 7.
                    if (registroCantidad != null && conteoActualizar.SemaforoConcurrencia.Validar(registroAjuste.Rwws))
                    {
                        registroAjuste.CantAnterior = registroCantidad.Cantidad;
                        registroAjuste.Cant = conteoActualizar.CantidadContada;
                        registroAjuste.DiferenciaAjuste = conteoActualizar.CantidadContada - registroCantidad.Cantidad;
                        registroAjuste.TieneSaldoExistencia = 1;
                        registroAjuste.SaldoExistencia = conteoActualizar.CantidadContada;
                        // Marcar como válido
                        registroAjuste.Valido = 1;
                    }
                    // Runs even when validation failed. Nothing was changed then, so there is
                    // nothing to write.
                    await contextoDb.SaveChangesAsync(cancellationToken);
                }
            }
            var nuevoInventario = new TomaItemInventario
            {
                Detalles = new ObservableCollection<InfoItemTomaInventarioDetalles>()
            };
            // Generar imágenes en cache primero
            var imagenes = contextoDb.Imagenes
                .Where(x => x.Modulo == "SYRETRO" && x.Origen == (int)OrigenImagen.ITEM)
                .Select(x => new { idItem = x.IdOrigen, idImagen = x.IdImagen })
                .ToList();
            // Obtener data filtrando inventario de toma
            var chequeo = await contextoDb.AjusteInventario
                .Include(s => s.AjusteInventarioRenglones)
                .ThenInclude(iuic => iuic.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
                .Include(s => s.AjusteInventarioRenglones)
                .ThenInclude(iuic => iuic.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdUnidadNavigation)
                .AsNoTracking()
                .OrderBy(o => o.IdAjuste)
                .FirstOrDefaultAsync(s => s.EsChequeo == true, cancellationToken);
            if (chequeo != null)
            {
                // Rows keep their database Id order. The description appends the unit abbreviation
                // and, unless the multiplier is 1, " x" and the multiplier formatted with "N"
                // under the current culture. With multiplier 1 this gives "Item (UND )", keeping
                // the space before the closing parenthesis.
                var renglones = chequeo.AjusteInventarioRenglones
                    .OrderBy(o => o.Id)
                    .Select(s => new InfoItemTomaInventarioDetalles()
                    {
                        CodigoRegistro = s.Id,
                        CargadoOk = true,
                        Clave = new ItemUnidadInvCapa()
                        {
                            Codigo = s.IdItem,
                            Unidad = s.IdUnidad,
                            Inventario = s.Inv,
                            Capa = s.ItemCapaCodigo
                        },
                        PunteroImagen = imagenes.FirstOrDefault(x => x.idItem == s.IdItem)?.idImagen ?? 0,
                        DescripcionItem = $"{s.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta} ({s.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdUnidadNavigation.Abreviatura} {(s.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.Multiplicador == 1 ? string.Empty : " x" + string.Format("{0:N}", s.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.Multiplicador))})",
                        Compania = chequeo.IdCompania,
                        SedeCompania = chequeo.IdSedeCompania,
                        CodigoDeposito = s.IdDeposito,
                        TipoItem = (TipoItem)s.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.TipoItem,
                        CodigoItem = s.IdItem,
                        CantidadContada = (int)s.Cant,
                        Valido = s.Valido == 1,
                        SemaforoConcurrencia = new SemaforoConcurrencia()
                        {
                            ValorActual = s.Rwws
                        }
                    }).ToList();
                // The shelf location comes from the matching stock row, with one synchronous query
                // per row. Rows without a stock row keep no Ubicacion.
                foreach (var r in renglones)
                {
                    var ubicacion = contextoDb.Cantidades
                        .FirstOrDefault(c => c.IdItem == r.CodigoItem
                            && c.Inv == r.Clave.Inventario
                            && c.IdUnidad == r.Clave.Unidad
                            && c.ItemCapaCodigo == r.Clave.Capa
                            && c.IdDeposito == r.CodigoDeposito);
                    if (ubicacion != null)
                    {
                        r.Ubicacion = ubicacion.Puesto;
                    }
                }
                nuevoInventario.Detalles = new(renglones);
            }
            return nuevoInventario;
        }
        /// <summary>
        /// Saves the request first so the database assigns IdSolicitud. The attached image needs
        /// that id for both its string and numeric origin keys, which is why the image is stored
        /// afterwards in a second save. Returns the new request id whether or not an image was
        /// given.
        /// </summary>
        public static async Task<int> RegistrarNuevaSolicitudItemAgregar(this SolicitudItemAgregar data, MivonexInvContext contextoDb, UsuarioDbMivonex usuario, CancellationToken cancellationToken = default)
        {
            // Guardar en base de datos
            var nuevoRegistro = new ItemsSolicitudAgregar()
            {
                CreadoFecha = FechaDb.FechaActual(contextoDb),
                CreadoPor = usuario.Login,
                Descripcion = data.Descripcion,
                Descripcion2 = data.Caracteristicas,
                Marca = data.Marca,
                CodigoDeBarrasArticulo = data.CodigoDeBarrasArticulo,
            };
            contextoDb.Add(nuevoRegistro);
            await contextoDb.SaveChangesAsync(cancellationToken);
            var nuevaSolicitud = nuevoRegistro.IdSolicitud;
            // Imagen
            if (data.Imagen != null)
            {
                data.Imagen.Origen = OrigenImagen.SOLICITUD_ITEM_AGREGAR;
                data.Imagen.CodigoOrigenString = nuevaSolicitud.ToString();
                data.Imagen.CodigoOrigenN = nuevaSolicitud;
                // The image keeps whatever Modulo the caller set, since only its origin and origin
                // ids are assigned here.
                await data.Imagen.ActualizarImagenEnDb(contextoDb, cancellationToken);
            }
            return nuevaSolicitud;
        }
        /// <summary>
        /// Inserts or updates the single image row identified by origin, module, string origin id
        /// and numeric origin id. It returns that row's IdImagen, or 0 when there is no content to
        /// store. A new row gets its id from the database on save, which is why IdImagen is read
        /// after SaveChangesAsync.
        /// </summary>
        public static async Task<int> ActualizarImagenEnDb(this Imagen imagen, MivonexInvContext contextoDb, CancellationToken cancellationToken = default)
        {
            if (imagen.Contenido is null)
            {
                return 0;
            }
            var registroImagen = await contextoDb.Imagenes.FirstOrDefaultAsync(i => i.Origen == (int)imagen.Origen && i.Modulo == imagen.Modulo && i.IdOrigen == imagen.CodigoOrigenString && i.IdOrigenN == imagen.CodigoOrigenN, cancellationToken: cancellationToken);
            var nuevoRegistro = registroImagen == null;
            if (nuevoRegistro)
            {
                registroImagen = new PribeBex.DataContext.Mivonex.EntitiesInv.Imagenes()
                {
                    Origen = (int)imagen.Origen,
                    IdOrigenN = imagen.CodigoOrigenN,
                    Modulo = imagen.Modulo,
                    IdOrigen = imagen.CodigoOrigenString,
                };
            }
            // Every stored image is flagged as compressed, whatever the incoming content.
            registroImagen.Comprimida = 1;
            if (imagen.Contenido is not null)
            {
                registroImagen.Imagen = imagen.Contenido.Contenido;
                registroImagen.Formato = imagen.Contenido.Formato;
            }
            // A missing thumbnail clears the stored one and sets TieneThn to 0. A supplied
            // thumbnail is written without setting TieneThn here.
            if (imagen.Thumbnail is not null)
            {
                registroImagen.Thn = imagen.Thumbnail.Contenido;
                registroImagen.FormatoThn = imagen.Thumbnail.Formato;
            }
            else
            {
                registroImagen.Thn = null;
                registroImagen.FormatoThn = null;
                registroImagen.TieneThn = 0;
            }
            if (nuevoRegistro)
            {
                contextoDb.Add(registroImagen);
            }
            else
            {
                // An existing row gets a new GlobalId on every update, so each change to the image
                // is marked with a fresh identifier.
                Guid guidNew = Guid.NewGuid();
                registroImagen.GlobalId = guidNew; // Actualiza GlobalId
                contextoDb.Update(registroImagen);
            }
            await contextoDb.SaveChangesAsync(cancellationToken);
            return registroImagen.IdImagen;
        }
    }
}
