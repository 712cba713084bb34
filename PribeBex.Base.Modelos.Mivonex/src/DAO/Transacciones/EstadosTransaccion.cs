namespace PribeBex.Base.Modelos.Mivonex.DAO.Transacciones;

// Valores que se guardan en las columnas de estado de Ventas y MovimientoInventarioA.

/// <summary>
/// Ventas.VentaRealizada: 0 mientras la venta solo está registrada (cuenta abierta, carrito); 1 al validarla.
/// </summary>
public enum EstadoFacturadoAuxiliar : byte
{
    RealizadaEnSistema = 0
}

/// <summary>
/// Ventas.Borrador: 1 mientras la venta es un borrador.
/// </summary>
public enum StatusVenta : byte
{
    Borrador = 1
}

/// <summary>
/// Columnas bit/tinyint de SQL Server usadas como sí/no.
/// </summary>
public enum BoolSiNoSqlDb : byte
{
    No = 0,
    Si = 1
}

/// <summary>
/// Ventas.EcEntregado.
/// </summary>
public enum EntregaMercancia : byte
{
    NoEntregado = 0
}

/// <summary>
/// Ventas.CotizarEn.
/// </summary>
public enum EstadoCotizado
{
    ModoEDicion = 0
}

/// <summary>
/// Ventas.ModoMostrarDivisa: 1 muestra los montos en moneda extranjera.
/// </summary>
public enum DivisaMostradaEnDocumentos
{
    Ninguna = 0
}

/// <summary>
/// Ventas.VentanaOrigen: ventana en la que se creó la venta.
/// </summary>
public enum VentanaOrigenVenta
{
    VentanaMivonex = 0
}

/// <summary>
/// MovimientoInventarioA.TipoItem: (0) item, (1) descripción personalizada, (2) cobro/pago.
/// </summary>
public enum StatusItem
{
    Normal = 0
}

/// <summary>
/// MovimientoInventarioA.Garantia.
/// </summary>
public enum GarantiaBase
{
    SinGarantia = 0
}

/// <summary>
/// MovimientoInventarioA.ExtCostoModalidad: costo de importación CIF en dólares.
/// </summary>
public enum CostoCifFob : byte
{
    CifUsd = 2
}
