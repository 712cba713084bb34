/*
 * Describes an activation type with nullable-byte flags, a capture type string and billing
 * settings. The billing fields are not nullable, so a new instance starts with price 0, flags 0
 * and class 0.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MpTipoActivacion
{
    public string IdTipoActivacion { get; set; }

    public string Descripcion { get; set; }

    public byte? RequiereEquipoTienda { get; set; }

    public byte? RequiereEquipoUsuario { get; set; }

    public byte? GeneraNuevaLinea { get; set; }

    public byte? Activo { get; set; }

    public byte? Sistema { get; set; }

    public byte? Primero { get; set; }

    public string TipoCaptura { get; set; }

    public byte Facturable { get; set; }

    public decimal FacturablePrecioConImpuesto { get; set; }

    public int FacturableClaseI { get; set; }

    public byte FacturableExento { get; set; }

    public string FacturableCodigoItem { get; set; }

    /// <summary>
    /// This reference is set apart from FacturableCodigoItem, so code that changes one must also
    /// update the other.
    /// </summary>
    public virtual Items FacturableCodigoItemNavigation { get; set; }
}
