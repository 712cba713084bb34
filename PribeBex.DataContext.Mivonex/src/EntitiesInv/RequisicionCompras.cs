/*
 * Holds a purchase requisition header: who created it and when, its goal, segment, priority,
 * requested delivery date, destination company and site, and estimated amount and currency. It
 * also has open, approved and executed stages, each with its own user, date and notes. The
 * constructor starts the attached-file and detail-line collections empty. Nothing in the class
 * moves a requisition between stages or fills in the stage user and date.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class RequisicionCompras
    {
        public RequisicionCompras()
        {
            RequisicionComprasArchivosExternos = new List<RequisicionComprasArchivosExternos>();
            RequisicionComprasDetalle = new List<RequisicionComprasDetalle>();
        }

        public int Id { get; set; }
        public string CreadoPor { get; set; }
        public DateTime CreadoFecha { get; set; }
        public string Objetivo { get; set; }
        public int Segmento { get; set; }
        /// <summary>
        /// Segmento and Prioridad are plain ints that sit beside SegmentoNavigation and
        /// PrioridadNavigation; nothing here keeps each int and its object in step.
        /// </summary>
        public int Prioridad { get; set; }
        public DateTime? FechaEntregaSolicitada { get; set; }
        public string GrupoCompaniaSede { get; set; }
        public string Dependencia { get; set; }
        public string IdCompaniaDestino { get; set; }
        public string IdSedeCompaniaDestino { get; set; }
        public decimal? MontoEstimado { get; set; }
        public string MontoEstimadoMoneda { get; set; }
        public bool Abierto { get; set; }
        public string AbiertoPor { get; set; }
        public DateTime? AbiertoFecha { get; set; }
        public string AbiertoObservaciones { get; set; }
        /// <summary>
        /// Aprobado and Ejecutado are bool?, so each has three states (null, true and false), while
        /// Abierto is a plain bool.
        /// </summary>
        public bool? Aprobado { get; set; }
        public string AprobadoPor { get; set; }
        public DateTime? AprobadoFecha { get; set; }
        public string AprobadoObservaciones { get; set; }
        public bool? Ejecutado { get; set; }
        public string EjecutadoPor { get; set; }
        public DateTime? EjecutadoFecha { get; set; }
        public string EjecutadoObservaciones { get; set; }
        public byte[] Rwvs { get; set; }
        public Guid GlobalId { get; set; }

        public virtual CompaniasSede CompaniasSede { get; set; }
        public virtual Monedas MontoEstimadoMonedaNavigation { get; set; }
        public virtual Prioridades PrioridadNavigation { get; set; }
        public virtual RequisicionComprasSegmentos SegmentoNavigation { get; set; }
        public virtual ICollection<RequisicionComprasArchivosExternos> RequisicionComprasArchivosExternos { get; set; }
        public virtual ICollection<RequisicionComprasDetalle> RequisicionComprasDetalle { get; set; }
    }
}
