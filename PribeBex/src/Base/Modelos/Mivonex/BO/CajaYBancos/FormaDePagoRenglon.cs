/*
 * A named payment-method row with an optional currency id (metadata default "1"), a currency name,
 * an exchange rate starting at zero and a free-text control value.
 */
using PribeBex.Prime.Models;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

public partial class FormaDePagoRenglon : ModelBaseNombre
{

    [DefaultValue("1")]
    [Display(Name = "Moneda", AutoGenerateFilter = false)]
    public int? IdMoneda { get; set; }
    /// <summary>
    /// Filters are generated only from the currency name, not from the id above.
    /// </summary>
    [Display(Name = "Moneda", AutoGenerateFilter = true)]
    public string? NombreMoneda { get; set; }
    public decimal Cambio { get; set; } = 0;
    public string? Control { get; set; }
}
