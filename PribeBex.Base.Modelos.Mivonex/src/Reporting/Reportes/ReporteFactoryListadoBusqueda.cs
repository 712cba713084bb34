/*
 * Report factories over MivonexContext. ReporteFactoryListadoBusqueda builds a report from a
 * search list: a subclass creates _listadoBusqueda in InstanciarBusqueda and fills it in
 * EjecutarBusqueda, then Generar copies the items into a new report. ReporteFechaFactoryBase with
 * a TData argument builds its parameters, a date range plus company codes with a typed Data slot,
 * once in the constructor.
 */
using PribeBex.Base.Fichas.ElementosBusqueda;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.Entities;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes
{
    public abstract class ReporteFactoryListadoBusqueda
        <TElementoBase, TListadoBusqueda, TReporteBase>(Compania compania, UsuarioDbMivonex usuarioDbMivonex) :
        ReporteFactoryBase<MivonexContext, TReporteBase>(compania, usuarioDbMivonex)
        where TElementoBase : ElementoBase
        where TListadoBusqueda : ListadoBusquedaBase<TElementoBase>
        where TReporteBase : ReporteBaseListadoElementoBusqueda<TElementoBase>, new()
    {

        /// <summary>
        /// InstanciarBusqueda must assign this; if it is still null afterwards, Generar returns
        /// default without running the search.
        /// </summary>
        protected TListadoBusqueda _listadoBusqueda;

        /// <summary>
        /// Returning false stops Generar early, and it returns default.
        /// </summary>
        protected abstract bool InstanciarBusqueda();

        protected abstract bool EjecutarBusqueda();

        /// <summary>
        /// The context and token are not used here, since the rows come from the search list. Any
        /// false step or a null list gives default, which is null because the report type is a
        /// class.
        /// </summary>
        public override async Task<TReporteBase> Generar(MivonexContext Context,CancellationToken cancellationToken=default)
        {
            if (InstanciarBusqueda())
            {
                if (_listadoBusqueda != null)
                {
                    if (EjecutarBusqueda())
                    {
                        // Company data is attached only after a successful search; a null Compania
                        // leaves it null.
                        var oLibroDiario = new TReporteBase
                        {
                            Compania = Compania?.DatosParaReporte()
                        };
                        // An empty search still returns a report, with company data and no rows.
                        if (_listadoBusqueda.ListadoTieneElementos)
                        {
                            oLibroDiario.AddRange(_listadoBusqueda.Listado);
                        }
                        return await Task.FromResult(oLibroDiario);
                    }
                }
            }
            return default(TReporteBase);
        }
    }

    public abstract class ReporteFechaFactoryBase<TReporteBase, TData> : ReporteFactoryBase<MivonexContext, TReporteBase>
    where TReporteBase : IReporteBase
    {
        protected ParametrosFactory _parametros;
        public ParametrosFactory Parametros => _parametros;

        /// <summary>
        /// indica que la fecha Mes en IReporteAgrupacionMensual se buscara hacia atras, es decir restandole 1 a la fecha base.
        /// </summary>
        public bool BuscarRangoHaciaAtras { get; set; }

        public bool AgrupamientoMensual { get; set; } = false;

        public ReporteFechaFactoryBase(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta) : base(compania, usuarioDbMivonex)
        {
            _parametros = new ParametrosFactory(FechaDesde, FechaHasta, compania);
        }

        /// <summary>
        /// A single day becomes a range whose start and end are both Dia.
        /// </summary>
        public ReporteFechaFactoryBase(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia) : base(compania, usuarioDbMivonex)
        {
            _parametros = new ParametrosFactory(Dia, Dia, compania);
        }


        public class ParametrosFactory : ParametrosFactoryBase<TData>
        {
            public ParametrosFactory(DateTime FechaDesde, DateTime FechaHasta, Compania Compania)
                : base(Compania)
            {
                _rangofecha = new Tipos.RangoFechas(FechaDesde, FechaHasta, true);
            }
        }
    }
}
