/*
 * Builds new, unsaved inventory-context entities with fixed starting values: a sale header, VAT
 * rows for a sale and for an inventory movement, a movement line and a client. NuevoVentas,
 * NuevoMovimientoInventario and NuevoCliente are extension methods on MivonexInvContext and read
 * the current date through the context. NuevoMovimientoInventario also reads the default VAT rate
 * through it. The two tax-row builders need only a parent id and an AlicuotaIva. No method here
 * adds the entity to the context or saves it, so the caller must attach and persist each result.
 */
using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.DAO.Transacciones;
using PribeBex.Base.Tipos.Cobranzas;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using PribeBex.Base.Utils;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;

public static class FactoryInv
{
    public static Ventas NuevoVentas(
        this MivonexInvContext contextoDb,
        string CodigoCompania,
        string CodigoSede,
        string CodigoInventario,
        string usuario,
        string codigoMoneda)
    {
        // The date is read once, so FechaCreacion and Vencimiento hold the same instant and the
        // day and month fields come from it too.
        var fecha = FechaDb.FechaActual(contextoDb);
        // DiaCreacion stores this value, and its year and month build MesCreacion on day 1. For
        // example, a timestamp on the 17th of a month yields MesCreacion on the 1st of that month.
        var fechaSinHora = fecha.QuitarHora();

        // The sale starts as a draft that is neither annulled nor a note, with every total at zero
        // and an exchange factor of 1. IdCliente, IdSede and IdUsuario are set to the literal
        // "DEF". The caller's usuario goes to RealizadoPor, not IdUsuario.
        return new Ventas
        {
            IdCliente = "DEF",
            IdSede = "DEF",
            FechaCreacion = fecha,
            MonedaTransaccion = codigoMoneda,
            Vencimiento = fecha,
            DescuentoPrP = 0,
            VentaRealizada = (byte)EstadoFacturadoAuxiliar.RealizadaEnSistema,
            SubTotal = decimal.Zero,
            Descuentos = decimal.Zero,
            OtroDescuento = decimal.Zero,
            Neto = decimal.Zero,
            GranTotal = decimal.Zero,
            Impuestos = decimal.Zero,
            CobroAdelantado = (byte)TipoAdelanto.PagadaDeContado,
            Borrador = (byte)StatusVenta.Borrador,
            Anulado = (byte)BoolSiNoSqlDb.No,
            Nf = (byte)BoolSiNoSqlDb.No,
            EcEntregado = (byte)EntregaMercancia.NoEntregado,
            CostoActual = decimal.Zero,
            CostoCap = decimal.Zero,
            DiaCreacion = fechaSinHora,
            MesCreacion = new DateTime(fechaSinHora.Year, fechaSinHora.Month, 1),
            RetIslrMonto = 0,
            ExtCostoActual = 0,
            CotizarEn = (byte)EstadoCotizado.ModoEDicion,
            ModoMostrarDivisa = (byte)DivisaMostradaEnDocumentos.Ninguna,
            FactorDeCambioUtilizado = decimal.One,
            EsNota = (byte)BoolSiNoSqlDb.No,
            IdCompania = CodigoCompania,
            IdSedeCompania = CodigoSede,
            Inv = CodigoInventario,
            IdUsuario = "DEF",
            PuntoDeVenta = (byte)0,
            RealizadoPor = usuario,
            RenglonesArchivados = (byte)0,
            VentanaOrigen = (int)VentanaOrigenVenta.VentanaMivonex
        };
    }
    /// <summary>
    /// When the rate is EsNa, the row gets the literal "N/A" as IdImpuesto and a zero Alicuota;
    /// otherwise it copies the rate's Codigo and Alicuota. CodigoImpuesto is copied in both cases,
    /// and every amount starts at zero.
    /// </summary>
    public static MovimientoInventarioImpuestosA NuevoMovimientoInventarioImpuestosA(int idMovimientoInventario, AlicuotaIva alicuotaIva)
    {

        return new MovimientoInventarioImpuestosA
        {
            IdMovimientoInventario = idMovimientoInventario,
            IdImpuesto = alicuotaIva.EsNa ? "N/A" : alicuotaIva.Codigo,
            Alicuota = alicuotaIva.EsNa ? 0 : alicuotaIva.Alicuota,
            Exento = 0,
            BaseImponible = 0,
            Impuesto = 0,
            CodigoImpuesto = alicuotaIva.CodigoImpuesto
        };
    }
    /// <summary>
    /// Applies the same EsNa rule as NuevoMovimientoInventarioImpuestosA. It also zeroes the
    /// reduction and retention fields that only sale rows carry.
    /// </summary>
    public static VentasImpuestos NuevoVentas_Impuestos(int idVenta, AlicuotaIva alicuotaIva)
    {
        return new VentasImpuestos
        {
            IdVenta = idVenta,
            IdImpuesto = alicuotaIva.EsNa ? "N/A" : alicuotaIva.Codigo,
            Alicuota = alicuotaIva.EsNa ? 0 : alicuotaIva.Alicuota,
            Exento = 0,
            BaseImponible = 0,
            Impuesto = 0,
            RedBi = 0,
            RedExento = 0,
            RedImpuesto = 0,
            BaseRetencion = 0,
            AlicuotaRetencion = 0,
            MontoRetencion = 0,
            CodigoImpuesto = alicuotaIva.CodigoImpuesto
        };
    }
    /// <summary>
    /// Unlike the tax-row builders, this takes no AlicuotaIva, so the line's rate always starts
    /// from the default VAT. It begins as one unit of a sale-type movement, with prices and costs
    /// at zero and Valido set to No.
    /// </summary>
    public static MovimientoInventarioA NuevoMovimientoInventario(
        this MivonexInvContext contextoDb,
        string codigoCompania,
        string codigoSedeCompania,
        string codigoInventario,
        string codigoMoneda)
    {
        // The default VAT rate is fetched before the initializer runs, and its Alicuota().Alicuota
        // fills AlicuotaImpuesto.
        var ivaPredeterminado = contextoDb.GetIvaPredeterminado();

        // ExtMoneda is fixed to "USD" whatever codigoMoneda is. ExtFactorCambioDef is 1 while
        // ExtFactorCambio stays at zero.
        return new MovimientoInventarioA
        {
            Fecha = FechaDb.FechaActual(contextoDb),
            MonedaTransaccion = codigoMoneda,
            TipoItem = (int)StatusItem.Normal,
            IdDeposito = "DEF",
            Cant = 1,
            CantAnterior = 0,
            CantDepositoAnterior = 0,
            DiferenciaAjuste = decimal.Zero,
            TieneDescripcionPersonal = (byte)BoolSiNoSqlDb.No,
            PrecioUnitario = decimal.Zero,
            PrecioTotalNeto = decimal.Zero,
            DescuentoUnitario = decimal.Zero,
            DescuentoTotalNeto = decimal.Zero,
            Impuesto = decimal.Zero,
            AlicuotaImpuesto = ivaPredeterminado.Alicuota().Alicuota,
            PrecioModificadoManual = (byte)BoolSiNoSqlDb.No,
            CostoModificadoManual = (byte)BoolSiNoSqlDb.No,
            EsImportado = (byte)BoolSiNoSqlDb.No,
            ExtFactorCambio = decimal.Zero,
            Exento = (byte)BoolSiNoSqlDb.No,
            CostoUnitario = decimal.Zero,
            CostoTotalNeto = decimal.Zero,
            ExtCostoModificadoManual = (byte)BoolSiNoSqlDb.No,
            ExtCostoUnitario = decimal.Zero,
            Garantia = (int)GarantiaBase.SinGarantia,
            Valido = (int)BoolSiNoSqlDb.No,
            Anulado = (int)BoolSiNoSqlDb.No,
            RequiereSeriales = (byte)BoolSiNoSqlDb.No,
            IdCompania = codigoCompania,
            IdUnidad = "DEF",
            ItemCapaCodigo = "DEF",
            RequiereSerialesCompuesto = (byte)BoolSiNoSqlDb.No,
            DescuentoPrP = decimal.Zero,
            ClaseI = (int)TipoMovimientoInventario.Venta,
            RequiereServidores = (byte)BoolSiNoSqlDb.No,
            InfoPresentacionPzas = 1,
            ContieneInfoBulto = (byte)BoolSiNoSqlDb.No,
            TieneVariantes = (byte)BoolSiNoSqlDb.No,
            Quitado = (byte)BoolSiNoSqlDb.No,
            ExtCostoModalidad = (byte)CostoCifFob.CifUsd,
            ExtFactorCambioDef = 1,
            ImpValorAduana = 0,
            ImpPctArancel = 0,
            ImpMontoArancel = 0,
            ImpPctNac = 0,
            ImpPctNac2 = 0,
            ImpMontoNac = 0,
            ImpMontoNac2 = 0,
            ExtMoneda = "USD",
            ImpComisiones = 0,
            Inv = codigoInventario,
            IdSedeCompania = codigoSedeCompania,
            CostoCapunitario = decimal.Zero,
            CostoCapneto = decimal.Zero,
            PorcentajeCap = decimal.Zero
        };
    }
    /// <summary>
    /// The client starts active, with zero credit days, zero tolerance and a zero credit limit.
    /// IdZona and EsquemaRetencion are set to "DEF", and FechaInicio comes from the database date
    /// through the context.
    /// </summary>
    public static Clientes NuevoCliente(this MivonexInvContext contextoDb, string idCliente)
    {
        return new Clientes
        {
            IdCliente = idCliente,
            IdZona = "DEF",
            AsignarCuentaContable = false,
            HayQueActualizarSaldo = (byte)BoolSiNoSqlDb.No,
            Activo = (byte)BoolSiNoSqlDb.Si,
            EsquemaRetencion = "DEF",
            DiasCredito = 0,
            DiasTolerancia = 0,
            LimiteCredito = decimal.Zero,
            FranquiciadoActivo = (byte)BoolSiNoSqlDb.No,
            FechaInicio = contextoDb.FechaActual()
        };
    }
}
