/*
 * An employee with a code and a name. Sorting compares Codigo with culture-sensitive comparison.
 * The text form shows the name and code, or only the code when the name is blank.
 */
using PribeBex.Base.Res;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public class Empleado : IComparable<Empleado>
{
	public string Codigo { get; set; }
	public string Nombre { get; set; }
	int IComparable<Empleado>.CompareTo(Empleado other) => Codigo.CompareTo(other.Codigo);
	public override string ToString() => !string.IsNullOrWhiteSpace(Nombre) ? string.Format(Texto.NombreCodigo, Nombre, Codigo) : Codigo;
}
