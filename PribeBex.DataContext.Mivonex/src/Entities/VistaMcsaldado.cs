/*
 * Holds the account-movement columns of VistaMc under the same names and types, plus the nullable
 * DocumentoCompra string that VistaMcpendientes also has, but without CpoDias. The class has no
 * behavior, so each property carries whatever value was last set and nothing checks it against the
 * others.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaMcsaldado
    {
        public int IdMovimientoCuenta { get; set; }
        public string IdCuenta { get; set; } = null!;
        public DateTime Fecha { get; set; }
        public DateTime Vencimiento { get; set; }
        public string Concepto { get; set; } = null!;
        public string? IdCliente { get; set; }
        public string? IdProveedor { get; set; }
        public string? IdPersonal { get; set; }
        public int? CodigoOrigen { get; set; }
        public string MonedaTransaccion { get; set; } = null!;
        public decimal MonedaTasaDeCambio { get; set; }
        public decimal Monto { get; set; }
        public decimal? CpoMontoCuenta { get; set; }
        /// <summary>
        /// Monto and Cancelado are both non-nullable decimals; nothing in this class checks one
        /// against the other.
        /// </summary>
        public decimal Cancelado { get; set; }
        public byte Valido { get; set; }
        /// <summary>
        /// Anulado is a byte, so test it against a number; FechaAnulacion stays null when unset.
        /// </summary>
        public byte Anulado { get; set; }
        public DateTime? FechaValidacion { get; set; }
        public DateTime? FechaAnulacion { get; set; }
        public string RealizadoPor { get; set; } = null!;
        public string? IdOrigenMovimientoCuenta { get; set; }
        public DateTime? FechaUltimoPago { get; set; }
        public string IdCompania { get; set; } = null!;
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
        public decimal? CpoSaldo { get; set; }
        /// <summary>
        /// Only CpoDiasVencimiento is present here; the extra CpoDias column of VistaMcpendientes
        /// is not.
        /// </summary>
        public int? CpoDiasVencimiento { get; set; }
        public string? CpoD1 { get; set; }
        public string? CpoD2 { get; set; }
        public string? CpoD3 { get; set; }
        /// <summary>
        /// Nullable string; VistaMcpendientes has the same column, but VistaMc lacks it.
        /// </summary>
        public string? DocumentoCompra { get; set; }
    }
}
