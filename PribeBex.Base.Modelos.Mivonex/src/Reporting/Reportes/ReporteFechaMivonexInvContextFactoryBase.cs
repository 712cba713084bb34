using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Tipos = PribeBex.Base.Tipos;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes
{
    /// <summary>
    /// Same as ReporteFechaFactoryBase but queries MivonexInvContext instead of MivonexContext.
    /// </summary>
    public abstract class ReporteFechaMivonexInvContextFactoryBase<TReporteBase>(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta) : ReporteFactoryBase<MivonexInvContext, TReporteBase>(compania, usuarioDbMivonex)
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
        /// Single-day variant delegating with Dia as both bounds.
        /// </summary>
        public ReporteFechaMivonexInvContextFactoryBase(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia) : this(compania, usuarioDbMivonex, Dia, Dia)
        {

        }

        public class ParametrosFactory : ParametrosFactoryBase
        {
            public ParametrosFactory(DateTime FechaDesde, DateTime FechaHasta, Compania Compania)
                : base(Compania)
            {
                _rangofecha = new Tipos.RangoFechas(FechaDesde, FechaHasta, true);
            }
        }
    }

}
