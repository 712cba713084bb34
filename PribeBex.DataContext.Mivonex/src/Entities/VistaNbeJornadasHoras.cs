/*
 * Holds one shift row with its turn codes and nullable calculated entry and exit times;
 * CpoTotalHoras is a separate nullable decimal, not computed from those times here.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaNbeJornadasHoras
    {
        public int IdJornada { get; set; }
        public string? IdTurno { get; set; }
        public string CodigoTurnoHt { get; set; } = null!;
        public int CodigoHorario { get; set; }
        public DateTime? CpoHoraCalculadaEntrada { get; set; }
        public DateTime? CpoHoraCalculadaSalida { get; set; }
        public decimal? CpoTotalHoras { get; set; }
    }
}
