/*
 * A reported payment with its payment medium, number and amount paid. The inherited name is hidden
 * from browsing and from generated fields. The other three values are toolkit-observable fields on
 * a partial class.
 */
using PribeBex.Prime.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.Base.Modelos.Mivonex.BO.Cuentas.CX;

public partial class PagoReportado : ModelBaseNombre
{
    /// <summary>
    /// Passes straight through to the base value and only changes how the property is shown.
    /// </summary>
    [Browsable(false)]
    [Display(Name = "Nombre", AutoGenerateFilter = false, AutoGenerateField = false)]
    public override string? Nombre { get => base.Nombre; set => base.Nombre = value; }
    /// <summary>
    /// The toolkit generates a MedioDePago property from this field that raises change
    /// notifications. The class must stay partial for that generation to work.
    /// </summary>
    [ObservableProperty]
    [Display(Name = "Medio de pago", AutoGenerateFilter = true)]
    public string? _medioDePago;
    [ObservableProperty]
    [Display(Name = "Numero", AutoGenerateFilter = false)]
    public string? _numero;
    [ObservableProperty]
    [Display(Name = "Monto pagado", AutoGenerateFilter = true)]
    public decimal? _montoPagado;
}
