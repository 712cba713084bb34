/*
 * Models an open restaurant account: its client, area and table, waiter, currency and lines. The
 * account shares one ConfiguracionHablador with all of its lines. Assigning that configuration, or
 * replacing the whole Renglones collection, runs AcomodarHablador. AcomodarHablador sets whether a
 * single foreign rate applies and gives the same instance to each line. MontoActual changes only
 * through RecalcularMontoActual, which sums each line's display price. The total therefore follows
 * the current tax and currency display choice, and it must be recalculated after lines or settings
 * change.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Res;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Utils;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public partial class Cuenta : ObservableObject, ISoportaConcurrencia
{
    public Cliente Cliente { get; set; }
    [ObservableProperty] private ObservableCollection<RenglonCuenta> renglones = new ObservableCollection<RenglonCuenta>();
    public DatosPedido DatosPedido { get; set; }

    /// <summary>
    /// Runs only when the whole collection is replaced. Adding to the existing collection does not
    /// trigger it.
    /// </summary>
    partial void OnRenglonesChanged(ObservableCollection<RenglonCuenta> value)
    {
        AcomodarHablador(ConfiguracionHablador);
    }

    private ClienteSede sedeSeleccionada;

    /// <summary>
    /// Copies the branch id into Sede only when the id is not null. Setting null keeps the previous
    /// Sede.
    /// </summary>
    public ClienteSede SedeSeleccionada
    {
        get => sedeSeleccionada;
        set
        {
            sedeSeleccionada = value;

            var idSedeSeleccionada = sedeSeleccionada?.Id;
            if (idSedeSeleccionada != null)
            {
                Sede = idSedeSeleccionada;
            }
        }
    }
        
    public bool Guardada { get; set; }
    public string Compania { get; set; }
    public string Sede { get; set; }
    /// <summary>
    /// Each new instance gets a fresh id.
    /// </summary>
    public Guid? Id { get; set; } = Guid.NewGuid();
    public int? SolicitarProforma { get; set; }
    public Moneda Moneda { get; set; }
    public Empleado Mesero { get; set; }
    public string CodigoMesero => Mesero?.Codigo;
    public Transporte Transporte { get; set; }
    public int? IdVenta { get; set; }
    public bool PuntoDeVenta { get; set; } = true;
    public decimal MontoActual { get; set; }
    /// <summary>
    /// Lines marked Quitado still count, so an account whose lines have all been removed is not
    /// empty.
    /// </summary>
    public bool EstaVacia => !Renglones.Any();
    public string NombreClienteOcasional { get; set; }

    public ConfiguracionHablador ConfiguracionHablador
    {
        set
        {
            _configuracionHablador = value;
            AcomodarHablador(_configuracionHablador);
        }
        // Created on first read, so readers never see null.
        get => _configuracionHablador ??= new ConfiguracionHablador();
    }

    public TasaDeCambio TasaDeCambioEncabezado { get; set; }
    private ConfiguracionHablador? _configuracionHablador;

    /// <summary>
    /// With the foreign-currency preference, the amount is formatted with the first line's rate if
    /// that rate is valid, otherwise with the header rate, otherwise as plain N2 text. The amount
    /// is formatted but never converted here. Without the preference, the account's Moneda formats
    /// it, falling back to N2.
    /// </summary>
    public string MontoActualFormateado
    {
        get
        {
            if (ConfiguracionHablador.PreferirMostrarMonedaExtranjera)
            {
                TasaDeCambio? tasa = Renglones?.FirstOrDefault()?.TasaDeCambio;

                if (tasa?.Valido == true)
                {
                    return tasa.Divisa.MontoFormateado(MontoActual);
                }

                if (TasaDeCambioEncabezado?.Valido == true)
                {
                    return TasaDeCambioEncabezado.Divisa.MontoFormateado(MontoActual);
                }
                
                return $"{MontoActual:N2}";
            }

            return Moneda?.MontoFormateado(MontoActual) ?? $"{MontoActual:N2}";
        }
    }

    public DateTime Hora { get; set; }
    public string NombreCliente { get; set; }
    public bool ProformaEmitida { get; set; }
    public string CodigoAmbiente { get; set; }
    public string CodigoMesa { get; set; }

    public void AgregarRenglones(List<RenglonCuenta> nuevosRenglones)
    {
        // Only the first new line's configuration is taken. It is applied before the lines are
        // added, so AcomodarHablador only reaches the lines that were already there.
        var configuracionHablador = nuevosRenglones.FirstOrDefault()?.ConfiguracionHablador;

        if (configuracionHablador != null)
        {
            ConfiguracionHablador = configuracionHablador;
        }

        foreach (var nuevoRenglon in nuevosRenglones)
        {
            Renglones.Add(nuevoRenglon);
        }
    }

    public bool VentaRealizada { get; set; }
    public bool Anulado { get; set; }

    public string Titulo
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(NombreCliente))
            {
                return NombreCliente;
            }

            return Texto.RestaurantCuentaClienteSinEspecificar;
        }
    }

    /// <summary>
    /// Recomputed against the current time on every read.
    /// </summary>
    public string SubTitulo => Fechas.FechaTextoHaceTiempo(Hora, DateTime.Now);

    public SemaforoConcurrencia? SemaforoConcurrencia { get; set; }

    public bool RecalcularMontoActual()
    {
        // Skips removed lines, and Sum ignores null prices. For example, lines priced 10, 5
        // (removed) and null give 10. An account with no lines gives 0 and still returns true. The
        // method returns false only when Renglones is null.
        decimal? monto = this.Renglones?.Where(r => r.Quitado == false).Sum(r => r.PrecioHablador);
        if (monto.HasValue)
        {
            this.MontoActual = monto.Value;
            return true;
        }
        return false;
    }

    public int RenglonesPorGuardar()
    {
        return (this.Renglones?.Count(p => p.EnDb == false)).GetValueOrDefault(0);
    }

    public bool TieneRenglonesPorGuardar()
    {
        return (this.Renglones?.Any(r => r.EnDb == false)).GetValueOrDefault(false);
    }

    public bool TieneRenglonesValidos()
    {
        return (this.Renglones?.Any(r => r.Quitado == false)).GetValueOrDefault(false);
    }

    /// <summary>
    /// With lines, this is true only when every line has a valid rate in the same currency as the
    /// first line. For example, USD and USD gives true, while USD and EUR, or a line with no rate,
    /// gives false. Without lines it depends only on the header rate.
    /// </summary>
    public bool TieneTasaUnica()
    {
        if (Renglones?.Any() == true)
        {
            TasaDeCambio? primeraTasa = Renglones.First().TasaDeCambio;
            return primeraTasa is not null && primeraTasa.Valido &&
                   Renglones.ToList().TrueForAll(r => r.TasaDeCambio is { Valido: true } t &&
                                                      t.Divisa.CodigoMoneda == primeraTasa.Divisa.CodigoMoneda);
        }
        return TasaDeCambioEncabezado?.Valido == true;
    }
    
    /// <summary>
    /// The flag is set on the shared instance first, so every line then sees it. Each line
    /// refreshes its display text only when the instance it receives differs from the one it holds.
    /// </summary>
    public void AcomodarHablador(ConfiguracionHablador configuracionHablador)
    {
        configuracionHablador.DisponibleMostrarMonedaExtranjera = TieneTasaUnica();
        Renglones?.ToList()?.ForEach(r => r.ConfiguracionHablador = configuracionHablador);
    }

    public override string ToString()
    {
        return $"{CodigoAmbiente}/{CodigoMesa}: {CodigoMesero}";
    }
    
    public InfoPagoValidacion? InfoPagoValidacion { get; set; }
    
    public DateTime? FechaEntregaSolicitada { get; set; }
}
