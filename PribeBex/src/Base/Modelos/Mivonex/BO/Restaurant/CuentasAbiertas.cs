/*
 * Groups a restaurant's open-account state: the selected waiter, settable lists of areas, tables,
 * accounts and other items, the last generated proforma text, and a display configuration that is
 * built on first read.
 */
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Utils.Texto;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public class CuentasAbiertas
{
    public TextoPlano UltimaProformaGenerada { get; set; }
    public Empleado MeseroActual { get; set; }
    /// <summary>
    /// Null when no waiter is selected.
    /// </summary>
    public string CodigoMeseroActual => MeseroActual?.Codigo;
    /// <summary>
    /// These lists are not initialized here and stay null until assigned.
    /// </summary>
    public List<Ambiente> Ambientes { get; set; }
    public List<Mesa> Mesas { get; set; }
    public List<Cuenta> Cuentas { get; set; }
    public List<Botonera> Botoneras { get; set; }
    public List<Empleado> Transportistas { get; set; }
    public List<MedioDePagoEncabezado> MediosDePagoDelivery { get; set; }

    private ConfiguracionHablador? _configuracionHablador;

    /// <summary>
    /// Lazily created so readers never get null.
    /// </summary>
    public ConfiguracionHablador ConfiguracionHablador
    {
        get => _configuracionHablador ??= new ConfiguracionHablador();
        // Assigning null is allowed, and the next read replaces it with a fresh default
        // configuration.
        set => _configuracionHablador = value;
    }
}
