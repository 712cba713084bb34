/*
 * A city row under one DdDireccionesEstados entry; it has no country id, so the country is reached
 * through IdEstadoNavigation.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DdDireccionesCiudades
{
    public string IdEstado { get; set; } = null!;

    public string? Descripcion { get; set; }

    public int? Orden { get; set; }

    public bool? Activo { get; set; }

    public virtual DdDireccionesEstados IdEstadoNavigation { get; set; } = null!;
}
