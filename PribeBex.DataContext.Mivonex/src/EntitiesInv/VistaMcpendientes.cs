/*
 * Carries one flat record as plain settable properties with no behavior of its own, so each value
 * is exactly what the code that fills it assigned. Nothing in the class checks that amounts, dates
 * or flags agree with each other.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class VistaMcpendientes
{
    public string GrupoCompaniaSede { get; set; }
    public int IdMovimientoCuenta { get; set; }
    public string IdCuenta { get; set; }
    public DateTime Fecha { get; set; }
    public DateTime Vencimiento { get; set; }
    public string Concepto { get; set; }
    public string IdCliente { get; set; }
    public string IdProveedor { get; set; }
    public string IdPersonal { get; set; }
    /// <summary>
    /// CodigoOrigen is nullable, so code reading it must handle a missing value rather than assume
    /// zero.
    /// </summary>
    public int? CodigoOrigen { get; set; }
    public string MonedaTransaccion { get; set; }
    public decimal MonedaTasaDeCambio { get; set; }
    public decimal Monto { get; set; }
    public decimal? CpoMontoCuenta { get; set; }
    public decimal Cancelado { get; set; }
    /// <summary>
    /// Valido and Anulado are bytes rather than bools, so callers compare them against numbers; the
    /// class does not limit them to any range.
    /// </summary>
    public byte Valido { get; set; }
    public byte Anulado { get; set; }
    /// <summary>
    /// These dates are nullable, unlike Fecha and Vencimiento, and must be checked before use.
    /// </summary>
    public DateTime? FechaValidacion { get; set; }
    public DateTime? FechaAnulacion { get; set; }
    public string RealizadoPor { get; set; }
    public string IdOrigenMovimientoCuenta { get; set; }
    public DateTime? FechaUltimoPago { get; set; }
    public string IdCompania { get; set; }
    public decimal MontoBruto { get; set; }
    public decimal TotalRetencionesIva { get; set; }
    public decimal TotalRetencionesOtros { get; set; }
    public string Documentos { get; set; }
    public byte AplicaPrP { get; set; }
    public decimal AlicuotaPrP { get; set; }
    public int DiasPrP { get; set; }
    public decimal DescuentoPrP { get; set; }
    public string DescuentoPrPrealizadoPor { get; set; }
    public DateTime? DescuentoPrPfecha { get; set; }
    /// <summary>
    /// Doc1 to Doc3 are nullable ints while CpoD1 to CpoD3 below are strings; the class does not
    /// keep the two sets in step.
    /// </summary>
    public int? Doc1 { get; set; }
    public int? Doc2 { get; set; }
    public int? Doc3 { get; set; }
    public byte InteresMoraAplicable { get; set; }
    public decimal InteresMoraPorcentaje { get; set; }
    public byte FacturarAlFiniquitarPago { get; set; }
    public string IdSedeCompania { get; set; }
    public int? IdLoteTransporte { get; set; }
    public string Cobrador { get; set; }
    public int? IdVenta { get; set; }
    public int? IdCompra { get; set; }
    public int? IdPagoComision { get; set; }
    public string IdDefinicionNomina { get; set; }
    public DateTime? NominaMes { get; set; }
    public int? NominaPeriodoMes { get; set; }
    public int? NominaidContratacion { get; set; }
    /// <summary>
    /// CpoSaldo and CpoMontoCuenta are nullable decimals, while Monto and Cancelado are not, so
    /// arithmetic mixing them needs a null fallback.
    /// </summary>
    public decimal? CpoSaldo { get; set; }
    /// <summary>
    /// CpoDias has no counterpart in VistaMcsaldado.
    /// </summary>
    public int? CpoDias { get; set; }
    public int? CpoDiasVencimiento { get; set; }
    public string CpoD1 { get; set; }
    public string CpoD2 { get; set; }
    public string CpoD3 { get; set; }
    public string DocumentoCompra { get; set; }
    /// <summary>
    /// Categoria also exists only here, not in VistaMcsaldado.
    /// </summary>
    public string Categoria { get; set; }
}
