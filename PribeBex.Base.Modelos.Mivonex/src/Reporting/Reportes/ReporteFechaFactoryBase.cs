using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.Entities;
using Tipos = PribeBex.Base.Tipos;


namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes
{
    /// <summary>
    /// Date-range report over MivonexContext; parameters are built from the primary constructor's dates
    /// when the instance is created.
    /// </summary>
    public abstract class ReporteFechaFactoryBase<TReporteBase>(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta) : ReporteFactoryBase<MivonexContext, TReporteBase>(compania, usuarioDbMivonex)
       where TReporteBase : IReporteBase
    {
        protected ParametrosFactory _parametros = new ParametrosFactory(FechaDesde, FechaHasta, compania);
        public ParametrosFactory Parametros => _parametros;

        /// <summary>
        /// indica que la fecha Mes en IReporteAgrupacionMensual se buscara hacia atras, es decir restandole 1 a la fecha base.
        /// </summary>
        public bool BuscarRangoHaciaAtras { get; set; }

        public bool AgrupamientoMensual { get; set; } = false;
        /// <summary>
        /// Single-day report: Dia is used as both start and end of the range.
        /// </summary>
        public ReporteFechaFactoryBase(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia) : this(compania, usuarioDbMivonex, Dia, Dia)
        {

        }

        public class ParametrosFactory : ParametrosFactoryBase
        {
            public ParametrosFactory(DateTime FechaDesde, DateTime FechaHasta, Compania Compania)
                : base(Compania)
            {
                // The third argument is passed as true to RangoFechas.
                _rangofecha = new Tipos.RangoFechas(FechaDesde, FechaHasta, true);
            }
        }
    }
}
