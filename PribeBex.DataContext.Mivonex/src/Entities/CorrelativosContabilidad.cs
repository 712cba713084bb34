/*
 * Holds an accounting numbering type per company, with a required description and prefix.
 * UtilizaControl and UtilizaFecha are nullable bytes, so null and 0 are distinct stored states.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CorrelativosContabilidad
    {
        public string IdCompania { get; set; } = null!;
        public string IdTipo { get; set; } = null!;
        public string Descripcion { get; set; } = null!;
        public string PrefijoDocumento { get; set; } = null!;
        public byte? UtilizaControl { get; set; }
        public string? PrefijoControl { get; set; }
        public byte? UtilizaFecha { get; set; }
    }
}
