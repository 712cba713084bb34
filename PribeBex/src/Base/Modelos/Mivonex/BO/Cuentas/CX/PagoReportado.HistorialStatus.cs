/*
 * Models a reported payment: its amount, currency, payment rows, payer and affected movements,
 * plus a status history whose last entry drives every Status flag. The constructor taking an
 * OrigenPagoCaja records the Creado status and copies currency, rows and amount from the source.
 * Setting Monto refreshes the formatted total, but only when Moneda is already set.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Tipos;
using PribeBex.Dto.Mivonex.Models.GeoLocalizacion;
using System.Text.Json.Serialization;

namespace PribeBex.Base.Modelos.Mivonex.BO.Cuentas.CX;

public partial class PagoReportado : IHistorialStatus<StatusPagoReportado>
{
    /// <summary>
    /// Stamped with the local time when the object is constructed.
    /// </summary>
    public DateTime FechaCreacion { get; set; } = DateTime.Now;

    public PagoReportado()
    {

    }

    public PagoReportado(OrigenPagoCaja OrigenPagoCaja)
    {
        this.AgregarStatus(StatusPagoReportado.Creado);

        // Moneda must be assigned before Monto so the Monto setter can format the total. The
        // Renglones collection is shared with the source, not copied.
        this.Moneda = OrigenPagoCaja.Moneda;
        this.Renglones = OrigenPagoCaja.Renglones;

        // MontoAPagar is nullable here, and Value throws InvalidOperationException when it has no
        // value, so the source must carry an amount.
        this.Monto = OrigenPagoCaja.MontoAPagar.Value;
    }

    private decimal _monto;
    [System.ComponentModel.DataAnnotations.Display(Name = "Monto", AutoGenerateFilter = false, AutoGenerateField = false)]
    public decimal Monto
    {
        get => _monto;
        set
        {
            // The formatted text is recomputed only when SetProperty reports a change and a
            // currency exists. Otherwise MontoTotalFormateado keeps its previous value.
            if (SetProperty(ref _monto, value) && Moneda is not null)
                MontoTotalFormateado = Moneda.MontoFormateado(_monto);
        }
    }

    public Moneda Moneda { get; set; }

    private string _montoTotalFormateado;

    public string MontoTotalFormateado
    {
        get => _montoTotalFormateado;
        set => SetProperty(ref _montoTotalFormateado, value);
    }

    private System.Collections.ObjectModel.ObservableCollection<PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos.FormaDePagoRenglon> _renglones = [];
    public System.Collections.ObjectModel.ObservableCollection<PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos.FormaDePagoRenglon> Renglones
    {
        get => _renglones;
        set => SetProperty(ref _renglones, value);
    }

    public string CodigoPagador { get; set; }

    public string NombrePagador { get; set; }

    /// <summary>
    /// Backing field for MovimientosAfectados. The getter creates an empty dictionary on first
    /// read, so reading never yields null, even after null has been assigned.
    /// </summary>
    private Dictionary<int, ConceptoMonto> _movimientosAfectados;
    /// <summary>
    /// Key: Local
    /// Value: Cuenta
    /// </summary>
    public Dictionary<int, ConceptoMonto> MovimientosAfectados { get => _movimientosAfectados ?? (_movimientosAfectados = []); set => _movimientosAfectados = value; }

    public DateTime? FechaUltimaSubida { get; set; }

    /// <summary>
    /// True while the current status is ordered at or below Recibido, which relies on the member
    /// order of StatusPagoReportado. False when there is no history.
    /// </summary>
    [JsonIgnore]
    public bool StatusNoTieneRespuesta => (StatusActual is not null && StatusActual.StatusActual <= StatusPagoReportado.Recibido);

    public System.Collections.ObjectModel.ObservableCollection<PribeBex.Base.Tipos.Status<StatusPagoReportado>> Historial { get; set; }

    /// <summary>
    /// The last entry of Historial, or null when Historial is null or empty. Every Status flag is
    /// false in that case.
    /// </summary>
    [JsonIgnore]
    public Status<StatusPagoReportado> StatusActual => Historial?.LastOrDefault();

    [JsonIgnore]
    public bool StatusEsRespuesta => (StatusActual is not null && StatusActual.StatusActual > StatusPagoReportado.Recibido);

    [JsonIgnore]
    public bool StatusEstaDiferido => (StatusActual is not null && StatusActual.StatusActual == StatusPagoReportado.Diferido);

    [JsonIgnore]
    public bool StatusEsRecibido => (StatusActual is not null && StatusActual.StatusActual == StatusPagoReportado.Recibido);

    [JsonIgnore]
    public bool StatusEsNuevo => (StatusActual is not null && StatusActual.StatusActual == StatusPagoReportado.Creado);

    [JsonIgnore]
    public bool StatusEsRespuestaAprobado => (StatusActual is not null && StatusActual.StatusActual == StatusPagoReportado.Aprobado);

    [JsonIgnore]
    public bool StatusEsRespuestaRechazado => (StatusActual is not null && StatusActual.StatusActual == StatusPagoReportado.Rechazado);

    public GeoLocalizacion Ubicacion { get; set; }
}
