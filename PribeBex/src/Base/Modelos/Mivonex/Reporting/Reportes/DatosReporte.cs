/*
 * Supplies the shared shape of reports: company data, report info, permissions, a load flag and a
 * has-data flag behind IReporteBase. Variants hold rows, a list, a single object or search
 * elements. Most variants create their company, info and permission objects once per instance and
 * expose them read-only, so callers fill their contents rather than replace them.
 * ReporteBaseSimple copies these values from any report into a flat snapshot.
 */
using PribeBex.Base.Modelos.Reporting;
namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes;
public class DatosCompaniaReporte
{
    public string? Nombre { get; set; }
    public string? Rif { get; set; }
    public string? Direccion { get; set; }
}
public class InfoReporte
{
    public string? Titulo { get; set; } = "Reporte";
    public string? Sumario { get; set; }
    /// <summary>
    /// Set to the local clock when the info object is constructed, not when the report is rendered.
    /// </summary>
    public DateTime FechaGeneracion { get; set; } = DateTime.Now;
}
public class ReporteBaseSimple : IReporteBase
{
    public bool CargadoOk { get; set; }
    public DatosCompaniaReporte? Compania { get; set; }
    /// <summary>
    /// The value is stored as object and cast back here; a null source stays null.
    /// </summary>
    public InfoReporte? Info { get { return (InfoReporte)_info; } }
    public PermisosReporte? Permisos { get { return _Permisos; } }
    public bool TieneDatos { get { return _tieneDatos; } }

    private readonly object? _info;
    private readonly PermisosReporte? _Permisos;
    private readonly bool _tieneDatos;

    /// <summary>
    /// Copies references, so later edits to the source's company, info or permissions objects show
    /// through here. CargadoOk is never copied and starts false.
    /// </summary>
    public ReporteBaseSimple(IReporteBase Base)
    {
        // With a null source, Compania, Info and Permisos stay null and TieneDatos stays false.
        if (Base != null)
        {
            Compania = Base.Compania;
            _info = Base.Info;
            _Permisos = Base.Permisos;
            _tieneDatos = Base.TieneDatos;
        }
    }
}
public class PermisosReporte
{
    /// <summary>
    /// Every permission starts true, so a new report may be viewed and exported both ways until a
    /// flag is cleared.
    /// </summary>
    public bool PermisoVer { get; set; } = true;
    public bool PermisoExportarEditable { get; set; } = true;
    public bool PermisoExportarNoEditable { get; set; } = true;
}
public abstract class ReporteBase : IReporteBase
{
    public DatosPaginacion? DatosPaginacion { get; set; }
    public bool CargadoOk { get; set; }
    /// <summary>
    /// Reports without rows always say they have no data; ReporteBase&lt;T&gt; overrides this.
    /// </summary>
    public virtual bool TieneDatos { get { return false; } }
    public DatosCompaniaReporte? Compania { get { return _Compania; } }
    public InfoReporte? Info { get { return _Info; } }
    public PermisosReporte? Permisos { get { return _Permisos; } }

    private readonly DatosCompaniaReporte _Compania = new();
    private readonly InfoReporte _Info = new();
    private readonly PermisosReporte _Permisos = new();

}
public class ReporteBase<T> : ReporteBase
{
    /// <summary>
    /// Returns 0 whenever TieneDatos is false and relies on that check having ruled out a null
    /// list; three rows give 3.
    /// </summary>
    public int NumeroRenglones
    {
        get
        {
            if (!TieneDatos) return 0;
            return Renglones!.Count;
        }
    }
    public List<T>? Renglones
    {
        get
        {
            return _renglones;
        }
        // Each assignment reruns Totalizar so subclasses can refresh Totales. Adding to or
        // removing from the same list object does not retotal.
        set
        {
            _renglones = value;
            Totalizar();
        }
    }
    public T? Totales { get; set; }
    public override bool TieneDatos
    {
        get
        {
            // An empty list counts as no data, so assigning [] makes NumeroRenglones 0.
            return Renglones != null && Renglones.Any();
        }

    }
    /// <summary>
    /// Does nothing by default; subclasses override it to compute Totales from Renglones.
    /// </summary>
    public virtual void Totalizar() { }

    private List<T>? _renglones;
}

/// <summary>
/// Although the type is a list, TieneDatos stays false unless overridden, whatever the item count.
/// Compania is settable and starts null.
/// </summary>
public abstract class ReporteBaseListadoElementoBusqueda<T> : List<T>, IReporteBase where T : Base.Fichas.ElementosBusqueda.ElementoBase
{
    public bool CargadoOk { get; set; }
    public virtual bool TieneDatos { get { return false; } }
    public DatosCompaniaReporte? Compania { get; set; }
    public InfoReporte? Info { get { return _Info; } }
    public PermisosReporte? Permisos { get { return _Permisos; } }
    private readonly DatosCompaniaReporte? _Compania = new();
    private readonly InfoReporte _Info = new();
    private readonly PermisosReporte _Permisos = new();
}


/// <summary>
/// Like the search-element variant, TieneDatos stays false unless overridden even when items exist.
/// </summary>
public abstract class ReporteBaseListado<T> : List<T>, IReporteBase
{

    public bool CargadoOk { get; set; }
    public virtual bool TieneDatos { get { return false; } }
    public DatosCompaniaReporte? Compania { get { return _Compania; } }
    public InfoReporte? Info { get { return _Info; } }
    public PermisosReporte? Permisos { get { return _Permisos; } }
    private readonly DatosCompaniaReporte? _Compania = new();
    private readonly InfoReporte _Info = new();
    private readonly PermisosReporte _Permisos = new();
}

public abstract class ReporteBaseObjeto<T> : IReporteBase
{

    public bool CargadoOk { get; set; }
    public virtual bool TieneDatos { get { return false; } }
    public T? Contenido { get; set; }
    public DatosCompaniaReporte? Compania { get { return _Compania; } }
    /// <summary>
    /// Info is replaceable here and starts as a new object with the default title.
    /// </summary>
    public InfoReporte? Info { get; set; } = new();
    public PermisosReporte? Permisos { get { return _Permisos; } }
    private readonly DatosCompaniaReporte? _Compania = new();
    private readonly PermisosReporte _Permisos = new();
}




public abstract class ReporteBaseRenglones<T> : IReporteBase
{

    public bool CargadoOk { get; set; }
    public virtual bool TieneDatos { get { return false; } }
    public List<T>? Renglones { get; set; }
    public DatosCompaniaReporte? Compania { get { return _Compania; } }
    /// <summary>
    /// Unlike the other variants, Info starts null until a caller sets it.
    /// </summary>
    public InfoReporte? Info { get; set; }
    public PermisosReporte? Permisos { get { return _Permisos; } }
    private readonly DatosCompaniaReporte? _Compania = new();
    private readonly PermisosReporte? _Permisos = new();
}
