/*
 * Holds one workstation's settings: name, default cash register, touch support, environment,
 * company and site. It also has the MivonexReportesDat and MivonexEtiquetasDat strings,
 * register-selection and messenger flags, and audit fields. It links to virtual POS records and
 * operations, station values, environments and groups.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class EstacionesDeTrabajo
    {
        public string IdEstacion { get; set; }
        public string Nombre { get; set; }
        public string IdCaja { get; set; }
        public byte? Hv { get; set; }
        public byte? He { get; set; }
        public byte? Hs { get; set; }
        public byte? Ht { get; set; }
        public byte? Ha { get; set; }
        /// <summary>
        /// SoportaTouch is a non-nullable byte, unlike the nullable byte fields above, so it always
        /// holds a number and is 0 on a new instance.
        /// </summary>
        public byte SoportaTouch { get; set; }
        public string Ambiente { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public int Tr { get; set; }
        public string IdCompania { get; set; }
        public string IdSedeCompania { get; set; }
        public string MivonexReportesDat { get; set; }
        public string MivonexEtiquetasDat { get; set; }
        public bool SeleccionarCaja { get; set; }
        public bool EsMensajero { get; set; }

        public virtual ICollection<PosVirtualOperaciones> PosVirtualOperaciones { get; set; } = new List<PosVirtualOperaciones>();
        public virtual ICollection<Posvirtual> Posvirtual { get; set; } = new List<Posvirtual>();
        public virtual ICollection<ValoresEstaciones> ValoresEstaciones { get; set; } = new List<ValoresEstaciones>();

        /// <summary>
        /// IdAmbiente and IdGrupo are collections of Ambientes and Grupos objects, despite their
        /// id-style names.
        /// </summary>
        public virtual ICollection<Ambientes> IdAmbiente { get; set; } = new List<Ambientes>();
        public virtual ICollection<Grupos> IdGrupo { get; set; } = new List<Grupos>();
    }
}
