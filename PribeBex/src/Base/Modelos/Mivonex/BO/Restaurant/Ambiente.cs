/*
 * Holds the settings of one dining area: its code and description, its button set, its order
 * printers, its type, and which client data it asks for. Two areas are equal when their Codigo
 * values match. ToString shows the description together with the code, or only the code when the
 * description is blank.
 */
using PribeBex.Base.Res;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public class Ambiente : IEquatable<Ambiente>
{
    public string Codigo { get; set; }
    public string Descripcion { get; set; }
    public string CodigoBotonera { get; set; }
    public string ComanderaPredeterminada { get; set; }
    public string ComanderaCopia { get; set; }
    public bool PriorizarComandera { get; set; }
    public TipoAmbiente Tipo { get; set; }
    /// <summary>
    /// An area of type ConjuntoMesas cannot open a new account; every other type can.
    /// </summary>
    public bool PermiteCrearNuevaCuenta => Tipo != TipoAmbiente.ConjuntoMesas;
    public bool TieneBotones { get; set; }
    public bool SolicitaNombreDelCliente { get; set; }
    public bool SolicitaFichaDelCliente { get; set; }
    public bool DesactivarBusquedaPorCodigo { get; set; }
    
    public bool Equals(Ambiente? other) => Codigo.Equals(other?.Codigo);
    public override string ToString() => !string.IsNullOrWhiteSpace(Descripcion) ? string.Format(Texto.NombreCodigo, Descripcion, Codigo) : Codigo;
}
