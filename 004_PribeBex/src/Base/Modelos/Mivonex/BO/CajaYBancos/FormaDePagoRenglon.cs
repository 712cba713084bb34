using PribeBex.Base.Fichas.ControlesBusqueda;
using PribeBex.Base.Fichas.ControlesBusqueda.ControlesDB.DB.PeldaLix.CajayBancos;
using PribeBex.Base.Modelos.Mivonex.Utilitarios;
using PribeBex.Prime.Modelos;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

public partial class FormaDePagoRenglon : ModelBaseNombre
{

    /// <summary>
    /// DefaultValue is only metadata. IdMoneda still starts null.
    /// </summary>
    [DefaultValue("1")]
    [Display(Name = "Moneda", AutoGenerateFilter = false)]
    public int? IdMoneda { get; set; }
    [Display(Name = "Moneda", AutoGenerateFilter = true)]
    public string? NombreMoneda { get; set; }
    /// <summary>
    /// Cambio starts at zero until it is set.
    /// </summary>
    public decimal Cambio { get; set; } = 0;
    public string? Control { get; set; }
    [Display(Name = "Medio de Pago", AutoGenerateFilter = true)]
    [ObservableProperty]
    public decimal? _montoPagado;
    [Display(Name = "Numero", AutoGenerateFilter = false)]
    [ObservableProperty]
    public string? _numero;
    [ObservableProperty]
    public string? _medioDePago;
    [ObservableProperty]
    public decimal? _monto;
}
