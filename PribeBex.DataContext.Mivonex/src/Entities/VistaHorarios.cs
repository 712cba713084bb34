/*
 * Flat holder of schedule values (entry time, hours and TipoJornada); non-nullable fields read as
 * DateTime.MinValue or zero until set.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class VistaHorarios
{
    public string? IdCompania { get; set; }

    public string? IdDefinicionNomina { get; set; }

    public DateTime HoraEntrada { get; set; }

    public decimal HorasJornada { get; set; }

    public decimal HorasDescansoJornada { get; set; }

    public byte TipoJornada { get; set; }
}
