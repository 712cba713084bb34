/*
 * Holds one reservation channel: a title, whether it charges commission and audit fields. It
 * stores two colour sets as separate red, green, blue and alpha bytes, and links to the category,
 * unit and stay rows that reference it.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaCanalDeReserva
    {
        public int IdCanal { get; set; }
        public string Titulo { get; set; }
        public bool CobraComision { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        /// <summary>
        /// Each component is a byte, so values run from 0 to 255. For example, ColorR 255, ColorG
        /// 0, ColorB 0 and ColorA 255 give opaque red when read as RGBA.
        /// </summary>
        public byte ColorR { get; set; }
        public byte ColorG { get; set; }
        public byte ColorB { get; set; }
        public byte ColorA { get; set; }
        public byte TcolorR { get; set; }
        public byte TcolorG { get; set; }
        public byte TcolorB { get; set; }
        public byte TcolorA { get; set; }

        public virtual ICollection<GaaCategoriaOcupacionPersonaPrecios> GaaCategoriaOcupacionPersonaPrecios { get; set; } = new List<GaaCategoriaOcupacionPersonaPrecios>();
        public virtual ICollection<GaaCategoriasInmueblesLocalesPrecios> GaaCategoriasInmueblesLocalesPrecios { get; set; } = new List<GaaCategoriasInmueblesLocalesPrecios>();
        public virtual ICollection<GaaEstadias> GaaEstadias { get; set; } = new List<GaaEstadias>();
        public virtual ICollection<GaaInmueblesLocalesPrecios> GaaInmueblesLocalesPrecios { get; set; } = new List<GaaInmueblesLocalesPrecios>();
    }
}
