/*
 * AlertasDashBoardUsuario records how one alert reached one user: when it appeared, and whether
 * and when it was dismissed.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class AlertasDashBoardUsuario
{
    public int IdAlerta { get; set; }
    public string IdUsuario { get; set; }
    public DateTime FechaAparicion { get; set; }
    /// <summary>
    /// Descartado and FechaDescartado are set independently; the class does not fill in the date
    /// when the flag becomes true.
    /// </summary>
    public bool Descartado { get; set; }
    public DateTime? FechaDescartado { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    public virtual AlertasDashBoard IdAlertaNavigation { get; set; } = null!;
    public virtual Usuarios IdUsuarioNavigation { get; set; } = null!;
}
