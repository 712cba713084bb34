using PribeBex.Prime.Models;

// ReSharper disable CheckNamespace
namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas;
// ReSharper restore CheckNamespace

public class RenglonDestalleCompuestoOpciones
{
	public string CodigoItem { get; set; }
	public string Titulo { get; set; }
	public decimal CantidadSeleccionada { get; set; }
	public bool MostrarCantidad { get; set; }

	/// <summary>
	/// The getters below never return null, so these null checks only guard the declared type.
	/// </summary>
	public bool TieneSubOpciones =>
		(OpcionesVentaAgregar?.Any() ?? false) || (OpcionesVentaQuitar?.Any() ?? false);

	private List<RenglonDetalleCompuestoOpcionesOpciones>? _opcionesVentaAgregar;
	public List<RenglonDetalleCompuestoOpcionesOpciones>? OpcionesVentaAgregar
	{
		// Lazily created so callers can add options without checking for null; assigning null
		// resets to an empty list on the next read.
		get => _opcionesVentaAgregar ??= [];
		set => _opcionesVentaAgregar = value;
	}

	private List<RenglonDetalleCompuestoOpcionesOpciones>? _opcionesVentaQuitar;
	public List<RenglonDetalleCompuestoOpcionesOpciones>? OpcionesVentaQuitar
	{
		get => _opcionesVentaQuitar ??= [];
		set => _opcionesVentaQuitar = value;
	}

	/// <summary>
	/// Options that make up the line (VentaCuentaRestaurant adds them as its components): extras
	/// that were picked plus removable ingredients left unchecked, i.e. kept. A checked removable
	/// ingredient is one taken out, so it is not listed.
	/// </summary>
	public List<RenglonDetalleCompuestoOpcionesOpciones> OpcionesVentaResultantes()
	{
		var pv = OpcionesVentaAgregar
			.Where(o => o.Seleccionado)
			.ToList();
		pv.AddRange(OpcionesVentaQuitar.Where(o => !o.Seleccionado).ToList());
		return pv;
	}

	public static string TituloSubOpciones(RenglonDestalleCompuestoOpciones r)
	{
		var subt = r.OpcionesVentaAgregar
			.Where(o => o.Seleccionado)
			.ToList()
			.Select(s => $"Con {s.Titulo}")
			.ToList();
		// A checked removable ingredient is one taken out, so it reads "Sin"; these are the ones
		// OpcionesVentaResultantes leaves out.
		var subt2 = r.OpcionesVentaQuitar
			.Where(o => o.Seleccionado)
			.ToList() 
			.Select(s => $"Sin {s.Titulo}")
			.ToList();
		subt.AddRange(subt2);

		// E.g. "Burger" with an extra picked reads "Burger (Con Queso, Sin Cebolla)"; with nothing
		// picked, just the title.
		return subt.Any() 
			? $"{r.Titulo} ({string.Join(", ", subt)})" 
			: r.Titulo;
	}

	public override string ToString() => $"{Titulo} ({CodigoItem})";
}

/* Datos para el cálculo de Item/Unidad/Lista
 *                            Multiplicador      Precio    UnidadNombre
	Lata          *          12         *          2000   =    Promoción  1 CAJA
	Caja          *           1         *         23000   =    Promoción  1 CAJA
 */             

public class RenglonPresentacion
{
	public ModelBaseNombre? Unidad { get; set; }
	public decimal Multiplicador { get; set; }
	public string? Abreviatura { get; set; }

	public override string ToString() => Unidad?.ToString() ?? base.ToString()!;
}

/// <summary>
/// One component of a combo item with its default quantity; it needs user input only when it has
/// options.
/// </summary>
public class RenglonDetalleCompuesto
{
	public string Titulo { get; set; }
	public string CodigoItem { get; set; }
	public decimal Cantidad { get; set; }

	private bool _opcionSeleccionMultiple;

	public bool OpcionSeleccionMultiple
	{
		// Multiple selection only makes sense when more than one unit is included, so a quantity
		// of 1 always reports false.
		get => _opcionSeleccionMultiple && Cantidad > 1;
		set => _opcionSeleccionMultiple = value;
	}

	public List<RenglonDestalleCompuestoOpciones> Opciones { get; set; }

	public bool RequiereAtencionUsuario => Opciones?.Any() ?? false;

	public override string ToString() =>
		RequiereAtencionUsuario ? Titulo : CodigoItem;
}

public class RenglonDetalleCompuestoOpcionesOpciones
{
	public string CodigoItem { get; set; }
	public string Titulo { get; set; }
	public decimal Cantidad { get; set; }
	public bool Seleccionado { get; set; }
}
