/*
 * Links a company site, through the same IdCompania and IdCompaniaSede strings that CompaniasSede
 * holds, to a Tokens record for an application and user. It also carries an optional alias plus
 * creation and modification stamps.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CompaniasSedeTokens
    {
        public string IdCompania { get; set; } = null!;
        public string IdCompaniaSede { get; set; } = null!;
        public string IdAplicacion { get; set; } = null!;
        public string IdUsuario { get; set; } = null!;
        public string? Alias { get; set; }
        public DateTime FechaCreacion { get; set; }
        public string CreadoPor { get; set; } = null!;
        public byte[] Rwvs { get; set; } = null!;
        public string? ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual CompaniasSede CompaniasSede { get; set; } = null!;
        public virtual Tokens Tokens { get; set; } = null!;
    }
}
