/*
 * Holds one line of an accounting voucher: the owning voucher, the account, debit and credit
 * amounts, optional reference text and date, and an optional auxiliary and cost center.
 * Navigations lead to the voucher, the account detail and, when CentroDeCosto is set, the
 * auxiliary tree entry.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class ComprobantesContablesAsientos
    {
        public int IdAsiento { get; set; }
        public int IdComprobante { get; set; }
        public int IdCuenta { get; set; }
        /// <summary>
        /// Debe and Haber are both non-nullable and start at 0, and nothing here stops one line
        /// from carrying amounts in both.
        /// </summary>
        public decimal Debe { get; set; }
        public decimal Haber { get; set; }
        public string? Descripcion { get; set; }
        public string? Referencia { get; set; }
        public DateTime? FechaReferencia { get; set; }
        public string? Auxiliar { get; set; }
        public int? CentroDeCosto { get; set; }
        public byte[] Rwvs { get; set; } = null!;
        public string? ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual ArbolesAuxiliaresDetalle? CentroDeCostoNavigation { get; set; }
        public virtual ComprobantesContables IdComprobanteNavigation { get; set; } = null!;
        public virtual PlanesDeCuentaDetalle IdCuentaNavigation { get; set; } = null!;
    }
}
