/*
 * One bracket of a rate schedule: MinimoUt, Porcentaje and Utsustraendo, all decimals, linked back
 * to the schedule by IdTarifa.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaRetencionesDetalleTarifasDetalle
{
    public string IdTarifa { get; set; }

    public decimal MinimoUt { get; set; }

    public decimal Porcentaje { get; set; }

    public decimal Utsustraendo { get; set; }

    public virtual TablaRetencionesDetalleTarifas IdTarifaNavigation { get; set; }
}
