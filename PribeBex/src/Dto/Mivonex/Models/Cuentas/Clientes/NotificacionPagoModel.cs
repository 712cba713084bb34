/*
 * Describes a customer payment notification and validates it. When Constantes.EsDef accepts
 * ModalidadMonedaEfectivo, the payment currency comes from the chosen bank account; otherwise it
 * is the modality itself. That currency decides whether an exchange rate is required. Validate
 * checks the client, account, amount, rate and reference, and also writes the currency onto Monto.
 */
using PribeBex.Base;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Dto.Mivonex.Res;
using PribeBex.Dto.Mivonex.Mivonex.BO;
using PribeBex.Prime.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.Dto.Mivonex.Models.Cuentas.Clientes;

public class NotificacionPagoModel : RenglonBase, IValidatableObject
{
    private string referencia;
    private decimal _porcentajeComision;

    [Required] public MontoMonedaModel Monto { get; set; } = new();
    public string ModalidadMonedaEfectivo { get; set; } = "DEF";
    public List<int> Fotos { get; set; } = new();

    public NotificacionPagoModel()
    {
        // Starts with a rate of 1 for USD.
        TasaDeCambio = TasaDeCambio.NuevaTasaDeCambio(1, "USD");
    }

    public string MonedaMonto => CuentaBancariaVisible ? CuentaBancaria?.Moneda : ModalidadMonedaEfectivo;
    [Required] public ModelBaseNombre? Cliente { get; set; }

    public decimal PorcentajeComision
    {
        // Clamps the stored value when read: -5 reads as 0, 150 as 100, and 12.5 stays 12.5.
        get => _porcentajeComision switch
        {
            <= 0 => 0,
            > 100 => 100,
            _ => _porcentajeComision
        };
        set => _porcentajeComision = value;
    }

    public decimal MontoComision { get; set; }
    public bool CuentaBancariaVisible => Constantes.EsDef(ModalidadMonedaEfectivo);
    public CuentaBancaria? CuentaBancaria { get; set; }
    public TasaDeCambio? TasaDeCambio { get; set; }
    public bool TasaVisible => MonedaMonto == "VES";
    public AccionUsuarioModel? Creado { get; set; }
    public AccionUsuarioModel? Verificado { get; set; }
    public string? Observaciones { get; set; }

    public string? Referencia
    {
        // Reads null unless a valid account is set. The stored value is kept either way.
        get => CuentaBancaria?.CodigoValido is true ? referencia : null;
        set => referencia = value;
    }

    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        if (Cliente?.CodigoValido != true) yield return new ValidationResult(Texto.ValidacionNotificacionPagoClienteRequerido, [nameof(Cliente)]);
        if (CuentaBancariaVisible && CuentaBancaria?.CodigoValido != true) yield return new ValidationResult(Texto.ValidacionNotificacionPagoCuentaBancariaRequerida, [nameof(CuentaBancaria)]);
        if (Monto is not { Monto: > 0m }) yield return new ValidationResult(Texto.ValidacionNotificacionPagoMontoRequerido, [nameof(Monto)]);
        // This side effect runs only when enumeration of the results reaches this point, even if
        // earlier checks failed.
        if (Monto is not null) Monto.Moneda = MonedaModel.GetMonedaModel(MonedaMonto);
        // Fails only when Valido is exactly false. A null Valido or a missing rate passes this
        // check.
        if(TasaVisible && TasaDeCambio?.Divisa?.CodigoMoneda != MonedaMonto && TasaDeCambio?.Valido == false) yield return new ValidationResult(Texto.ValidacionNotificacionPagoClienteTasaRequerida, [nameof(TasaDeCambio)]);
        if(CuentaBancaria?.CodigoValido == true && string.IsNullOrWhiteSpace(Referencia)) yield return new ValidationResult(Texto.ValidacionNotificacionPagoClienteReferenciaRequerida, [nameof(Referencia)]);
    }
}
