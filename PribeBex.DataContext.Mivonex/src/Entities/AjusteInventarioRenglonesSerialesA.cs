/*
 * AjusteInventarioRenglonesSerialesA is one serial entry tied to an adjustment line through
 * IdMovimientoInventario and its navigation.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AjusteInventarioRenglonesSerialesA
{
    public int IdMovimientoInventario { get; set; }
    /// <summary>
    /// Serial and Hex are kept as separate strings, and neither is converted from the other here.
    /// </summary>
    public string Serial { get; set; }
    public byte? Estado { get; set; }
    public string Hex { get; set; }
    public string DepositoActual { get; set; }
    public byte? Faltante { get; set; }
    public int? Tipo { get; set; }
    public byte? Activo { get; set; }
    public string IdItemCompuesto { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public int? IdCiclo { get; set; }
    public string Inv { get; set; }

    public virtual AjusteInventarioRenglones IdMovimientoInventarioNavigation { get; set; }

}
