/*
 * Holds a point record with its activation, access, reporting, price-list, free-zone and messaging
 * settings, links to its client site and company site, and the users assigned to it. The IdUsuario
 * member is a collection of Usuarios, not a user id, and the constructor starts it empty. Usuarios
 * holds the matching IdPunto collection. Because both are separate in-memory lists, adding a user
 * here does not add this point to that user's list.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class Puntos
    {
        public Puntos()
        {
            IdUsuario = new List<Usuarios>();
        }

        public string IdPunto { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public bool AccesoB2b { get; set; }
        public bool AccesoSincronizacion { get; set; }
        public string IdGrupo { get; set; }
        public string IdCliente { get; set; }
        public string IdSede { get; set; }
        /// <summary>
        /// FechaCreacion and FechaInicioReportes are non-nullable, so an instance built without
        /// them holds DateTime.MinValue.
        /// </summary>
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaInicioReportes { get; set; }
        public bool PtoPerteneceAorganizacion { get; set; }
        public bool PtoEnviaCompraProductos { get; set; }
        public bool PtoEnviaPedidosInventario { get; set; }
        /// <summary>
        /// The PtoSyretro send and receive options are separate booleans. Nothing here makes them
        /// depend on PtoSyretro being true.
        /// </summary>
        public bool PtoSyretro { get; set; }
        public bool PtoSyretroEnviaReporteDiarioVentas { get; set; }
        public bool PtoSyretroEnviaReporteDiarioInventario { get; set; }
        public bool PtoSyretroEnviaInfoItems { get; set; }
        public bool PtoSyretroRecibeUnificacionCodigos { get; set; }
        public bool PtoSyretroRecibeUnificacionSeguridad { get; set; }
        public bool PtoSyretroRecibeUnificacionMenuBoard { get; set; }
        public bool PtoSyretroRecibeCompraProductos { get; set; }
        public bool PtoSyretroRecibePedidosInventario { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public bool PtoSyretroEsLegacy { get; set; }
        /// <summary>
        /// PtoListaDePreciosPreferida and PtoListaDePreciosCostoVenta are plain codes with no
        /// navigation object here, so nothing in this class checks them against an existing list.
        /// </summary>
        public string PtoListaDePreciosPreferida { get; set; }
        public string IdCompania { get; set; }
        public bool PtoEstaEnZonaLibre { get; set; }
        public string PtoListaDePreciosCostoVenta { get; set; }
        public bool SoloListasDePreciosAweb { get; set; }
        public string IdSedeCompania { get; set; }
        public bool PtoCerrarLoteSiempreAntesDeTransmitir { get; set; }
        public bool PtoConectarDespuesDeEmitirDocumentoDeVenta { get; set; }
        public string WhatsAppPrefijo { get; set; }
        public string WhatsAppNumero { get; set; }
        public string Telefonos { get; set; }

        public virtual ClientesSedes ClientesSedes { get; set; }
        public virtual CompaniasSede CompaniasSede { get; set; }
        public virtual ICollection<Usuarios> IdUsuario { get; set; }
    }
}
