/*
 * Holds a transaction with its lines, company data and exchange rate. Lines without an Id count as
 * new, and foreign-currency display only turns on when a valid rate exists.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Transacciones;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace PribeBex.Dto.Mivonex.Mivonex.BO
{
    public class InfoCompaniaTransaccion
    {
        public string CodigoCompania { get; set; }
        public string CodigoSedeCompania { get; set; }
        public string CodigoInventario { get; set; }
    }
    public class TransaccionConRenglones<TRenglon, TClaveRenglon> : ObservableObject
        where TRenglon : RenglonBase<TClaveRenglon>
    {
        private bool _mostrarEnMonedaExtranjera;

        public int? Id { get; set; }
        public InfoTransaccion InfoTransaccion { get; set; }
        public InfoCompaniaTransaccion InfoCompaniaTransaccion { get; set; }

        /// <summary>
        /// The getter returns true only when the flag is set and TasaDeCambio is non-null with
        /// Valido true. Because a missing or invalid rate yields false, setting true does not
        /// guarantee reading true.
        /// </summary>
        public bool MostrarEnMonedaExtranjera { 
            
            get
            {
                if(_mostrarEnMonedaExtranjera)
                {
                    return TasaDeCambio?.Valido ?? false;
                }

                return false;
            }
            
            set
            {
                _mostrarEnMonedaExtranjera = value;
            }
        }
        public TasaDeCambio TasaDeCambio { get; set; }
        public List<TRenglon> Renglones { get; set; }
        /// <summary>
        /// Builds a new list on each read and returns null when Renglones is null.
        /// </summary>
        public List<TRenglon> NuevosRenglones => Renglones?.Where(r=>!r.Id.HasValue).ToList();
        /// <summary>
        /// Zero when Renglones is null.
        /// </summary>
        public int TotalRenglones => Renglones?.Count ?? 0;
    }
}
