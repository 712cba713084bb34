/*
 * Holds a supplier record: identity, contact data, credit days, balance figures, tax and
 * withholding settings, customs-agent fields and audit stamps. It also holds collections of
 * related companies, purchases, requisition lines and third parties. The constructor starts all
 * four collections as empty lists, so a new supplier can have children added without null checks.
 * Nothing in the class computes or cross-checks values.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class Proveedores
    {
        public Proveedores()
        {
            Companias = new List<Companias>();
            Compras = new List<Compras>();
            RequisicionComprasDetalle = new List<RequisicionComprasDetalle>();
            Terceros = new List<Terceros>();
        }

        public string IdProveedor { get; set; }
        public string Descripcion { get; set; }
        public string Rif { get; set; }
        public string Representante { get; set; }
        public string Direccion { get; set; }
        public string Telefonos { get; set; }
        public string Fax { get; set; }
        public int? DiasCredito { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        public int? TipoProveedor { get; set; }
        public int? IdSincronizacion { get; set; }
        public byte? ProveedorOcasional { get; set; }
        /// <summary>
        /// Saldo, SaldoVencido and the 30, 60 and 90 variants are separate nullable figures; none
        /// is derived from another here, and null stays distinct from zero.
        /// </summary>
        public decimal? Saldo { get; set; }
        public string EsquemaRetencion { get; set; }
        public string TipoFiscalProveedor { get; set; }
        public int? PersoneriaProveedor { get; set; }
        public int? DomicilioProveedor { get; set; }
        public decimal? SaldoVencido { get; set; }
        public DateTime? FechaSaldoActualizado { get; set; }
        public DateTime? FechaUltimoPago { get; set; }
        /// <summary>
        /// HayQueActualizarSaldo is a byte flag and FechaSaldoActualizado a separate date; setting
        /// one does not touch the other.
        /// </summary>
        public byte? HayQueActualizarSaldo { get; set; }
        public decimal? SaldoVencido30 { get; set; }
        public decimal? SaldoVencido60 { get; set; }
        public decimal? SaldoVencido90 { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        /// <summary>
        /// Unlike the nullable byte flags above, EsAgenteAduanal and AgenteAduanalComision are
        /// non-nullable, so an unset instance holds 0 for both.
        /// </summary>
        public byte EsAgenteAduanal { get; set; }
        public decimal AgenteAduanalComision { get; set; }
        public string TipoHechoEconomicoPredeterminado { get; set; }
        public string SubTipoHechoEconomicoPredeterminado { get; set; }
        public int? IdLoteTransporte { get; set; }
        public bool AsignarCuentaContable { get; set; }
        public string LicoresProcedencia { get; set; }
        public string LicoresNumeroRegistro { get; set; }
        public string WhatsAppPrefijo { get; set; }
        public string WhatsAppNumero { get; set; }
        public string TelefonosRepresentante { get; set; }
        public string Representante2 { get; set; }
        public string TelefonosRepresentante2 { get; set; }
        public string Categorizacion { get; set; }
        public string CuentaRs01 { get; set; }
        public string CuentaRs02 { get; set; }

        public virtual ICollection<Companias> Companias { get; set; }
        public virtual ICollection<Compras> Compras { get; set; }
        public virtual ICollection<RequisicionComprasDetalle> RequisicionComprasDetalle { get; set; }
        public virtual ICollection<Terceros> Terceros { get; set; }
    }
}
