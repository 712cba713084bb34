/*
 * Filter state shared by report factories: a date range that subclasses set through the protected
 * field, company codes copied from a Compania when one is given, and optional settings read by the
 * code that builds each report. The generic subclass adds a typed Data payload on top of the same
 * constructor.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes
{
    public abstract class ParametrosFactoryBase
    {
        /// <summary>
        /// Only derived constructors assign this, so RangoFecha stays at its default until one of
        /// them does.
        /// </summary>
        protected Tipos.RangoFechas _rangofecha;
        private string? _orden;
        /// <summary>
        /// The non-short-circuit | still gives a plain OR, so this is true only when both
        /// CodigoCompania and CodigoSedeCompania are non-blank; a company with no sede counts as
        /// not selected.
        /// </summary>
        public bool TieneCompaniaOSedeSeleccionada => !(string.IsNullOrWhiteSpace(CodigoCompania) | string.IsNullOrWhiteSpace(CodigoSedeCompania));
        public bool TieneGrupoCompaniaSeleccionado => !string.IsNullOrWhiteSpace(CodigoGrupoCompania);
        public bool BuscarUltimoMovimientoALaFecha { get; set; } = false;
        public Tipos.RangoFechas RangoFecha => _rangofecha;
        public int? MaxRenglones { get; set; }
        public string CodigoCompania { get; set; }
        public string CodigoMonedaTransaccion { get; set; }
        public string CodigoMonedaMostrar { get; set; }
        public bool? ContadoCredito { get; set; }
        public int IncluirIntercompania { get; set; } = 0;
        public string CodigoSedeCompania { get; set; }
        public string CodigoInventarioCompania { get; set; }
        public string CodigoGrupoCompania { get; set; }
        public string Vendedor { get; set; }
        public string Orden
        {
            get => _orden;
            // Blank or whitespace input is stored as null; otherwise the value is lowercased and
            // then trimmed, so " Fecha " becomes "fecha".
            set =>
                _orden = string.IsNullOrWhiteSpace(value) ? null : value.ToLower().Trim();
        }

        public ParametrosFactoryBase()
        {
        }

        public ParametrosFactoryBase(Compania Compania)
        {
            // A null company leaves all four codes null, which also makes
            // TieneCompaniaOSedeSeleccionada false.
            if (Compania is not null)
            {
                CodigoCompania = Compania.CodigoCompania;
                CodigoSedeCompania = Compania.CodigoSede;
                CodigoInventarioCompania = Compania.CodigoInventario;
                CodigoMonedaTransaccion = Compania.CodigoMoneda;
            }
        }

    }

    public abstract class ParametrosFactoryBase<T>(Compania Compania) : ParametrosFactoryBase(Compania)
    {
        public T Data { get; set; }
    }
}
