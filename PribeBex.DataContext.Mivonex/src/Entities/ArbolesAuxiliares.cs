/*
 * ArbolesAuxiliares defines a tree by type and id, with a maximum level and a level layout given
 * as strings. It also holds collections of ArbolesAuxiliaresDetalle, PeriodosContables and
 * PlanesDeCuenta.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class ArbolesAuxiliares
{
    public int Tipo { get; set; }
    public string IdArbolAuxiliar { get; set; }
    public string IdArbolAuxiliarMostrar { get; set; }
    public string Descripcion { get; set; }
    public int? NivelMaximo { get; set; }
    /// <summary>
    /// Mascara and the level strings are stored only as text; nothing here parses them or checks
    /// them against NivelMaximo.
    /// </summary>
    public string Mascara { get; set; }
    public string DescripcionMascara { get; set; }
    public string DigitosNivel { get; set; }
    public string TipoNivel { get; set; }
    public string SeparadorMostrar { get; set; }
    public byte[] Rwvs { get; set; }


    public virtual ICollection<ArbolesAuxiliaresDetalle> ArbolesAuxiliaresDetalle { get; set; } = [];
    public virtual ICollection<PeriodosContables> PeriodosContables { get; set; } = [];
    public virtual ICollection<PlanesDeCuenta> PlanesDeCuenta { get; set; } = [];
}
