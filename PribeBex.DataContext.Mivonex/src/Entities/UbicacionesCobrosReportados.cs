/*
 * A join row pairing one location with one reported collection, each resolved through its own
 * navigation.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class UbicacionesCobrosReportados
{
    public int IdUbicacion { get; set; }

    public int IdCobroReportado { get; set; }

    public virtual CobrosReportados IdCobroReportadoNavigation { get; set; }

    public virtual Ubicaciones IdUbicacionNavigation { get; set; }
}
