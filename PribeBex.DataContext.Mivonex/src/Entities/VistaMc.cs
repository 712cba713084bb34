/*
 * Carries one account-movement row per instance: the account id, optional client, supplier and
 * staff ids, dates, currency and amounts, status bytes, PrP and mora settings, related sale,
 * purchase, commission and payroll ids, and Cpo columns. It has no methods, so nothing here keeps
 * Monto, Cancelado and CpoSaldo consistent; any balance logic lives in the code that fills or
 * reads it.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaMc
    {
        /// <summary>
        /// An int key for the movement; VistaMcpendientes and VistaMcsaldado carry the same column
        /// name and type.
        /// </summary>
        public int IdMovimientoCuenta { get; set; }
        public string IdCuenta { get; set; } = null!;
        public DateTime Fecha { get; set; }
        public DateTime Vencimiento { get; set; }
        public string Concepto { get; set; } = null!;
        /// <summary>
        /// IdCliente, IdProveedor and IdPersonal are all nullable, so any of them may be absent on
        /// a given row.
        /// </summary>
        public string? IdCliente { get; set; }
        public string? IdProveedor { get; set; }
        public string? IdPersonal { get; set; }
        public int? CodigoOrigen { get; set; }
        public string MonedaTransaccion { get; set; } = null!;
        public decimal MonedaTasaDeCambio { get; set; }
        public decimal Monto { get; set; }
        public decimal? CpoMontoCuenta { get; set; }
        public decimal Cancelado { get; set; }
        /// <summary>
        /// Valido and Anulado are bytes, not bools; their matching FechaValidacion and
        /// FechaAnulacion are nullable and can stay null.
        /// </summary>
        public byte Valido { get; set; }
        public byte Anulado { get; set; }
        public DateTime? FechaValidacion { get; set; }
        public DateTime? FechaAnulacion { get; set; }
        public string RealizadoPor { get; set; } = null!;
        public string? IdOrigenMovimientoCuenta { get; set; }
        public DateTime? FechaUltimoPago { get; set; }
        public string IdCompania { get; set; } = null!;
        /// <summary>
        /// MontoBruto and the two retention totals are separate non-nullable decimals; this class
        /// does not compute Monto from them.
        /// </summary>
        public decimal MontoBruto { get; set; }
        public decimal TotalRetencionesIva { get; set; }
        public decimal TotalRetencionesOtros { get; set; }
        public string? Documentos { get; set; }
        public byte AplicaPrP { get; set; }
        public decimal AlicuotaPrP { get; set; }
        public int DiasPrP { get; set; }
        public decimal DescuentoPrP { get; set; }
        public string? DescuentoPrPrealizadoPor { get; set; }
        public DateTime? DescuentoPrPfecha { get; set; }
        /// <summary>
        /// Doc1 to Doc3 are nullable ints, while CpoD1 to CpoD3 below are nullable strings.
        /// </summary>
        public int? Doc1 { get; set; }
        public int? Doc2 { get; set; }
        public int? Doc3 { get; set; }
        public byte InteresMoraAplicable { get; set; }
        public decimal InteresMoraPorcentaje { get; set; }
        public byte FacturarAlFiniquitarPago { get; set; }
        public string? IdSedeCompania { get; set; }
        public int? IdLoteTransporte { get; set; }
        public string? Cobrador { get; set; }
        public int? IdVenta { get; set; }
        public int? IdCompra { get; set; }
        public int? IdPagoComision { get; set; }
        public string? IdDefinicionNomina { get; set; }
        public DateTime? NominaMes { get; set; }
        public int? NominaPeriodoMes { get; set; }
        public int? NominaidContratacion { get; set; }
        /// <summary>
        /// Unlike VistaMcpendientes, this shape has no CpoDias and no DocumentoCompra column.
        /// </summary>
        public decimal? CpoSaldo { get; set; }
        public int? CpoDiasVencimiento { get; set; }
        public string? CpoD1 { get; set; }
        public string? CpoD2 { get; set; }
        public string? CpoD3 { get; set; }
    }
}
