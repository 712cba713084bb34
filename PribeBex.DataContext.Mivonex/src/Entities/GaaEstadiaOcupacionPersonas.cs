/*
 * Records how many adults of one category occupy a stay, with an exemption flag and MontoConIva in
 * a given currency.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadiaOcupacionPersonas
{
    public int IdEstadia { get; set; }

    public string IdCategoria { get; set; }

    public int AdultosPorHabitacion { get; set; }

    public int TotalAdultos { get; set; }

    public bool Exento { get; set; }

    public int ClaseI { get; set; }

    public string MonedaTransaccion { get; set; }

    public decimal MontoConIva { get; set; }

    /// <summary>
    /// Nothing ties PrecioModificadoManualPor to this flag, so code that sets the flag must also
    /// record who set it.
    /// </summary>
    public bool PrecioModificadoManual { get; set; }

    public string PrecioModificadoManualPor { get; set; }

    public string Descripcion { get; set; }

    public int Noches { get; set; }

    public virtual GaaCategoriaOcupacionPersona IdCategoriaNavigation { get; set; }

    public virtual GaaEstadias IdEstadiaNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; }
}
