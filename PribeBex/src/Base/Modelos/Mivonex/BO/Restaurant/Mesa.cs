/*
 * Describes a table as shown in an area view: its open account codes, whether the current waiter
 * may use it, another waiter and its area. TituloMesa shows the first occasional client's name
 * when the area asks for the client name, and otherwise shows the other waiter's text.
 */
using PribeBex.Base.Res;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public class Mesa
{
    public string CodigoMesa { get; set; }
    public List<int> CodigoCuentasAbiertas { get; set; }
    /// <summary>
    /// Gives 0 when the list is null.
    /// </summary>
    public int NumeroCuentasAbiertas => CodigoCuentasAbiertas?.Count ?? 0;
    public bool DisponibleMeseroActual { get; set; }
    public Empleado OtroMesero { get; set; }
    public Ambiente Ambiente { get; set; }
    public string CodigoAmbiente => this.Ambiente?.Codigo;
    public string TituloAmbiente => this.Ambiente?.ToString();
    public string NombreOtroMesero => OtroMesero?.ToString();
    public string NombrePrimerClienteOcasional { get; set; }
    public string TituloMesa => !(this.Ambiente?.SolicitaNombreDelCliente ?? false) ? NombreOtroMesero : NombrePrimerClienteOcasional;
    public bool TieneProformaEmitida { get; set; }
    public override string ToString() => OtroMesero != null ? string.Format(Texto.NombreCodigo, CodigoMesa, OtroMesero.Codigo) : CodigoMesa;
}
