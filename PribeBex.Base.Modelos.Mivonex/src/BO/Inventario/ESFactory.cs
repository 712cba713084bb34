/*
 * Builds inventory transaction models for goods receipts and goods issues from database rows. Each
 * public method runs one LINQ query that loads the header row by id, along with its inventory
 * movement lines, each line's item description chain and the supplier. It then copies header
 * values, flags, company codes and the supplier into a new transaction object and projects each
 * movement into a line model. Apart from key names and which navigations are included, the two
 * mappings differ only in how the creation date is filled. The methods keep no state between
 * calls, and neither saves changes to the context.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.BO.Transacciones;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Dto.Mivonex.Mivonex.BO;
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using EF = Microsoft.EntityFrameworkCore.EF;
using PribeBex.Base.Modelos.BO;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario;

/// <summary>
/// Holds no fields, so each call depends only on the context and id it is given.
/// </summary>
public static class ESFactory
{
    /// <summary>
    /// Loads a goods receipt with its lines, each line's currency, item description and the
    /// supplier, and maps them to the transaction model.
    /// </summary>
    public static async Task<TrnIngresoMercancia> GetTrnIngresoMercancia(MivonexContext mivonexContext, int id, CancellationToken cancellationToken = default)
    {
        // The Include and ThenInclude calls are needed because the mapping below reads navigation
        // properties that this query would otherwise not fill. The filter is on the key, so at
        // most one row is expected, and FirstOrDefaultAsync returns it.
        IngresoMercancia? i =
            await mivonexContext
                    .IngresoMercancia
                        .Include(s => s.MovimientoInventarioA)
                            .ThenInclude(m => m.MonedaTransaccionNavigation)
                        .Include(s => s.MovimientoInventarioA)
                            .ThenInclude(m => m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
                        .Include(p => p.IdProveedorNavigation)
                            .Where(i => i.IdIngreso == id)
                                .FirstOrDefaultAsync(cancellationToken);

        // i is null when no receipt has this id, and every access below then throws
        // NullReferenceException.
        var e = new TrnIngresoMercancia();

        // Taken from the loaded row, so it equals the requested id.
        e.Id = i.IdIngreso;

        // The foreign currency code and rate used by the document are copied as stored, and no
        // conversion is computed here.
        e.TasaDeCambio = new TasaDeCambio()
        {
            Divisa = new Divisa
            {
                CodigoMoneda = i.MonedaExtranjeraUtilizada
            },
            Tasa = i.FactorDeCambioUtilizado
        };

        // Flags stored as ints are compared with 1; any other value, including null, counts as
        // false.
        e.MostrarEnMonedaExtranjera = i.ModoMostrarDivisa == 1;

        // Document, control and order numbers are copied unchanged.
        e.NumeroDocumento = i.Documento;
        e.NumeroControl = i.NumeroControl;
        e.NumeroPedido = i.NumeroPedido;

        // Validable needs both not yet performed and not voided; Anulable depends only on not
        // being voided, so a validated receipt can still be voided.
        e.InfoTransaccion = new InfoTransaccion()
        {
            Valido = i.MovimientoRealizado == 1,
            Anulado = i.Anulado == 1,
            AnuladoPor = i.AnuladoPor,
            Anulable = i.Anulado != 1,

            Borrador = i.Borrador == 1,
            CodigoMoneda = i.MonedaTransaccion,

            CreacionPor = i.IdUsuario,
            FechaCreacion = i.FechaCreacion,
            SoportaBorrador = true,
            Validable = i.MovimientoRealizado != 1 && i.Anulado != 1,
            FechaAnulacion = i.FechaAnulacion,
            FechaValidacion = i.FechaValidacion
        };

        // Company, branch and inventory codes come from the header, while each line keeps its own
        // inventory code in Clave.
        e.InfoCompaniaTransaccion = new InfoCompaniaTransaccion()
        {
            CodigoCompania = i.IdCompania,
            CodigoSedeCompania = i.IdSedeCompania,
            CodigoInventario = i.Inv
        };

        // Id comes from the scalar foreign key, but Nombre needs IdProveedorNavigation loaded by
        // the Include above.
        e.Proveedor = new PribeBex.Prime.Models.ModelBaseNombre()
        {
            Id = i.IdProveedor,
            Nombre = i.IdProveedorNavigation.Descripcion
        };

        // One line per inventory movement, in the order EF returns the loaded collection; no
        // ordering is applied.
        e.Renglones = i.MovimientoInventarioA
            .Select(m =>
            {
               // The line key combines item, layer, unit and inventory codes. A null unit cost
               // becomes 0 and any stored cost such as 12.5 stays 12.5. The cost currency and rate
               // are copied without conversion.
               var r = new RenglonMovimientoInventario()
                {
                    Id = m.IdMovimientoInventario,

                    CodigoMonedaTransaccion = m.MonedaTransaccion,

                    Cant = m.Cant,
                    Clave = new ItemUnidadInvCapaLista()
                    {
                        Codigo = m.IdItem,
                        Capa = m.ItemCapaCodigo,
                        Unidad = m.IdUnidad,
                        Inventario = m.Inv
                    },
                    ItemDescripcion = m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta,

                    // Creación
                    IdDeposito = m.IdDeposito,
                    CostoUnitario = m.CostoUnitario ?? 0,
                    TasaDeCambioCosto = new Modelos.BO.Dinero.TasaDeCambio()
                    {
                        Divisa = new Modelos.BO.Dinero.Divisa()
                        {
                            CodigoMoneda = m.ExtMonedaCosto
                        },
                        Tasa = m.ExtFactorCambioCosto
                    }
                };

               return r;
            })
            .ToList();

        // ToList has already run the projection, so Renglones is a finished list of new line
        // objects. An empty movement collection gives an empty list.
        return e;
    }

    /// <summary>
    /// Same mapping as GetTrnIngresoMercancia for goods issues, but line currency navigation is not
    /// loaded.
    /// </summary>
    public static async Task<TrnSalidaMercancia> GetTrnSalidaMercancia(MivonexContext mivonexContext, int id, CancellationToken cancellationToken = default)
    {
        // i is null when no issue has this id, and the mapping below then throws
        // NullReferenceException.
        EgresoMercancia? i =
            await mivonexContext
                    .EgresoMercancia
                        .Include(i => i.MovimientoInventarioA)
                            .ThenInclude(m => m.ItemsUnidadesInvCapas!.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
                        .Include(p => p.IdProveedorNavigation)
                            .Where(i => i.IdEgreso == id)
                                .FirstOrDefaultAsync(cancellationToken);

        // Only the scalar MonedaTransaccion is read for each line, so the mapping works without a
        // currency navigation.
        var e = new TrnSalidaMercancia();

        e.Id = i.IdEgreso;

        e.TasaDeCambio = new TasaDeCambio()
        {
            Divisa = new Divisa
            {
                CodigoMoneda = i.MonedaExtranjeraUtilizada
            },
            Tasa = i.FactorDeCambioUtilizado
        };

        // A stored 1 selects foreign-currency display, while 0, 2 or null do not.
        e.MostrarEnMonedaExtranjera = i.ModoMostrarDivisa == 1;

        e.NumeroDocumento = i.Documento;
        e.NumeroControl = i.NumeroControl;
        e.NumeroPedido = i.NumeroPedido;

        // The flags follow the receipt rules. For example, MovimientoRealizado 1 with Anulado 0
        // gives Valido true, Validable false and Anulable true. A null FechaCreacion is replaced
        // by the context's FechaActual(). That method is called on every mapping, because the
        // argument is evaluated before GetValueOrDefault checks the stored value.
        e.InfoTransaccion = new InfoTransaccion()
        {
            Valido = i.MovimientoRealizado == 1,
            Anulado = i.Anulado == 1,
            AnuladoPor = i.AnuladoPor,
            Anulable = i.Anulado != 1,

            Borrador = i.Borrador == 1,
            CodigoMoneda = i.MonedaTransaccion,

            CreacionPor = i.IdUsuario,
            FechaCreacion = i.FechaCreacion.GetValueOrDefault(mivonexContext.FechaActual()),
            SoportaBorrador = true,
            Validable = i.MovimientoRealizado != 1 && i.Anulado != 1,
            FechaAnulacion = i.FechaAnulacion,
            FechaValidacion = i.FechaValidacion
        };

        // Company, branch and inventory codes come from the issue header, just as for receipts.
        e.InfoCompaniaTransaccion = new InfoCompaniaTransaccion()
        {
            CodigoCompania = i.IdCompania,
            CodigoSedeCompania = i.IdSedeCompania,
            CodigoInventario = i.Inv
        };

        // Id and Nombre both describe the same supplier row, and Nombre is read through the
        // included navigation.
        e.Proveedor = new PribeBex.Prime.Models.ModelBaseNombre()
        {
            Id = i.IdProveedor,
            Nombre = i.IdProveedorNavigation.Descripcion
        };

        // Each line needs ItemsUnidadesInvCapas and its chain loaded; the include's null-forgiving
        // operator does not protect this access at run time.
        e.Renglones = i.MovimientoInventarioA
            .Select(m =>
            {
               // Line fields map exactly as for receipts. CostoUnitario falls back to 0 when null,
               // and Clave groups the item, layer, unit and inventory codes.
               var r = new RenglonMovimientoInventario()
                {
                    Id = m.IdMovimientoInventario,

                    CodigoMonedaTransaccion = m.MonedaTransaccion,

                    Cant = m.Cant,
                    Clave = new ItemUnidadInvCapaLista()
                    {
                        Codigo = m.IdItem,
                        Capa = m.ItemCapaCodigo,
                        Unidad = m.IdUnidad,
                        Inventario = m.Inv
                    },
                    ItemDescripcion = m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta,

                    // Creación
                    IdDeposito = m.IdDeposito,
                    CostoUnitario = m.CostoUnitario ?? 0,
                    TasaDeCambioCosto = new Modelos.BO.Dinero.TasaDeCambio()
                    {
                        Divisa = new Modelos.BO.Dinero.Divisa()
                        {
                            CodigoMoneda = m.ExtMonedaCosto
                        },
                        Tasa = m.ExtFactorCambioCosto
                    }
                };

               return r;
            })
            .ToList();

        // Lines come back in the order the loaded collection yields them, since no ordering is
        // applied.
        return e;
    }
}
